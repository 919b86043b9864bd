// Stand-in for the ad network's SDK: no ad is fetched or shown. A requested video is loaded at
// once, a shown video is reported as watched to the end, and banners shown and hidden are logged.
using System;
using UnityEngine;

namespace AdNetwork
{
    public class Banner
    {
        readonly string birim;
        public Banner(string unitId) { birim = unitId; }
        public void Show() => Debug.Log("Banner shown: " + birim);
        public void Hide() => Debug.Log("Banner hidden: " + birim);
    }

    public class RewardedVideo
    {
        public bool IsLoaded { get; private set; }
        /// <summary>Raised when a shown video has been watched to the end.</summary>
        public event Action Rewarded;

        public void Load(string unitId)
        {
            IsLoaded = true;
            Debug.Log("Video loaded: " + unitId);
        }

        public void Show()
        {
            if (!IsLoaded) return;
            IsLoaded = false;
            Debug.Log("Video watched");
            Rewarded?.Invoke();
        }
    }
}
