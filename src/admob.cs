using AdNetwork;
using UnityEngine;

/// <summary>
/// Banner and rewarded video through the ad network. The reward of a watched video is granted
/// here, by RewardedVideoTip: 1 a joker chance, 2 a different-card step, 3 a card swap after game
/// over. The next video is requested after each one shown.
/// </summary>
public class admob : MonoBehaviour
{
    public int RewardedVideoTip;
    Banner banner;
    RewardedVideo video;

    public bool RewardedVideoLoaded
    {
        get { return video != null && video.IsLoaded; }
    }

    public void RequestBanner()
    {
        if (banner == null)
        {
            banner = new Banner("banner");
        }
        banner.Show();
    }

    public void HideBanner()
    {
        if (banner != null)
        {
            banner.Hide();
        }
    }

    public void RequestRewardBasedVideo()
    {
        if (video == null)
        {
            video = new RewardedVideo();
            video.Rewarded += OdulVer;
        }
        if (!video.IsLoaded)
        {
            video.Load("rewarded");
        }
    }

    public void RewardedVideoShow()
    {
        if (RewardedVideoLoaded)
        {
            video.Show();
        }
    }

    void OdulVer()
    {
        OyunKayit Oyun = FindObjectOfType<OyunKayit>();
        if (RewardedVideoTip == 1)
        {
            Oyun.kayit.Joker = Oyun.kayit.Joker + 5;
            Oyun.kayit.Ad_Joker_al = Oyun.kayit.Ad_Joker_al + 1;
        }
        else if (RewardedVideoTip == 2)
        {
            Oyun.kayit.Farkli_Kart = Oyun.kayit.Farkli_Kart + 1;
            Oyun.kayit.Ad_FarkliKard = Oyun.kayit.Ad_FarkliKard + 1;
        }
        else if (RewardedVideoTip == 3)
        {
            Oyun.kayit.Kart_Yer_Degistir = Oyun.kayit.Kart_Yer_Degistir + 1;
            Oyun.kayit.Oyun_Tur = 2;
            FindObjectOfType<GameOverPanelScript>().gameObject.SetActive(false);
        }
        RequestRewardBasedVideo();
    }
}
