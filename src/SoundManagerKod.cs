/*
 * Loads a fixed set of audio clips from Resources into static fields in Start and plays them by
 * name through one AudioSource on the same GameObject. Any script can then call the static
 * PlaySound without holding a reference. PlaySound depends on Start having run first, because
 * audiosrc is assigned there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoundManagerKod : MonoBehaviour
{
    public static AudioClip KartCekSes;
    public static AudioClip KartKoySes;
    public static AudioClip HataliKartKoySes;
    public static AudioClip KartAcSes;
    public static AudioClip JokerBirlestirSes;
    public static AudioClip ZilSes;
    public static AudioClip LevelSes;

    /// <summary>
    /// Shared by all callers; the last SoundManagerKod whose Start runs supplies it.
    /// </summary>
    static AudioSource audiosrc;
    static Dictionary<String, int> bc;

    void Start()
    {
        KartCekSes = Resources.Load<AudioClip>("Sound/kartcek");
        KartKoySes = Resources.Load<AudioClip>("Sound/kartkoy");
        HataliKartKoySes = Resources.Load<AudioClip>("Sound/error");
        KartAcSes = Resources.Load<AudioClip>("Sound/kartac");
        JokerBirlestirSes = Resources.Load<AudioClip>("Sound/jokerbirlestir");
        ZilSes = Resources.Load<AudioClip>("Sound/bell");
        LevelSes = Resources.Load<AudioClip>("Sound/level");

        audiosrc = GetComponent<AudioSource>();

    }

    public static void PlaySound(string clip)
    {
        // Names must match exactly and are case-sensitive; an unknown name plays nothing.
        // PlayOneShot lets clips overlap instead of cutting each other off.
        switch (clip)
        {
            case "KartCek":
                audiosrc.PlayOneShot(KartCekSes);
                break;

            case "KartKoy":
                audiosrc.PlayOneShot(KartKoySes);
                break;
            case "HataliKart":
                audiosrc.PlayOneShot(HataliKartKoySes);
                break;
            case "KartAc":
                audiosrc.PlayOneShot(KartAcSes);
                break;

            case "JokerBirlestir":
                audiosrc.PlayOneShot(JokerBirlestirSes);
                break;

            case "ZilSes":
                audiosrc.PlayOneShot(ZilSes);
                break;
            case "LevelSes":
                audiosrc.PlayOneShot(LevelSes);
                break;
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
