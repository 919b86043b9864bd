/*
 * Game-over panel logic: a start coroutine finds the scene objects, and from then on each frame
 * switches the 16 board cards to panel cards and shows the running score and the largest card
 * value under 1000. The ad button shows only while a rewarded video is loaded and
 * Kart_Yer_Degistir is below 2. A rewarded video is requested once per game over. The new-game and
 * main-menu buttons both call Oyun.NewGame, turn the cards back into table cards and clear that
 * request flag, so the next game over asks again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanelScript : MonoBehaviour
{
    public GameObject MenuPanel;
    public GameObject OyunPanel;
    private KartData KartVeri;
    private OyunKayit Oyun;
    private OyunPanelScript oyunpanel;
    /// <summary>
    /// Set once SayfaYukle has found all three objects; the card and score block of Update waits
    /// for it.
    /// </summary>
    bool anaogeleryuklendi;
    public admob ad;
    bool Rewardistendi;
    // Start is called before the first frame update
    void Start()
    {
        anaogeleryuklendi = false;
        StartCoroutine(SayfaYukle());
    }

    void Rewardiste()
    {
        // The flag keeps the request to one call, even though Update runs this every frame.
        if(Rewardistendi == false)
        {
            ad.RequestRewardBasedVideo();
            Rewardistendi = true;
        }

    }

    IEnumerator SayfaYukle()
    {
        if(anaogeleryuklendi == false)
        {
            Oyun = FindObjectOfType<OyunKayit>();
            // Each yield resumes on a later frame, so the three lookups are spread over several
            // frames.
            yield return Oyun;
            KartVeri = FindObjectOfType<KartData>();
            yield return KartVeri;
            oyunpanel = FindObjectOfType<OyunPanelScript>();
            yield return oyunpanel;
            anaogeleryuklendi = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Rewardiste();
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            AnaMenuButon();
        }
        if (anaogeleryuklendi == true)
        {
            // Values of 1000 or more are skipped; for example, slots holding 8, 1024 and 16 give
            // 16.
            int EnBuyukKart = 0;
            for(int i = 0; i < 16;i++)
            {
                oyunpanel.kartlar[i].GetComponent<ObjeBoyut>().KartTuru = Fonksiyonlar.KartTurler.PanelKarti;
                if (EnBuyukKart < Oyun.kayit.Slotlar[i] && Oyun.kayit.Slotlar[i] < 1000)
                {
                    EnBuyukKart = Oyun.kayit.Slotlar[i];
                }   
            }
            // The N0 format adds group separators and drops decimals, so "12345" shows as 12,345
            // under an English culture.
            transform.Find("GOP_Text_4").GetComponent<Text>().GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan));
            transform.Find("GOP_Kart").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = EnBuyukKart;
        }

        if (ad.RewardedVideoLoaded)
        {
            if (Oyun.kayit.Kart_Yer_Degistir < 2)
            {
                transform.Find("GOP_AdButon").GetComponent<Button>().gameObject.SetActive(true);
                transform.Find("GOP_TextAd").GetComponent<Text>().gameObject.SetActive(true);
            }
            else
            {
                transform.Find("GOP_AdButon").GetComponent<Button>().gameObject.SetActive(false);
                transform.Find("GOP_TextAd").GetComponent<Text>().gameObject.SetActive(false);
            }
        }
        else
        {
            transform.Find("GOP_AdButon").GetComponent<Button>().gameObject.SetActive(false);
            transform.Find("GOP_TextAd").GetComponent<Text>().gameObject.SetActive(false);
        }
    }

    public void KartDegistirButonClick()
    {
        // RewardedVideoTip is set before RewardedVideoShow is called.
        ad.RewardedVideoTip = 3;
        ad.RewardedVideoShow();
    }

    public void NewGameButon()
    {
        Oyun.NewGame();
        for(int i = 0; i < 16; i++)
        {
            oyunpanel.kartlar[i].GetComponent<ObjeBoyut>().KartTuru = Fonksiyonlar.KartTurler.MasaKarti;
        }
        // Cleared so the next game over requests a fresh rewarded video.
        Rewardistendi = false;
        OyunPanel.SetActive(true);
        gameObject.SetActive(false);
    }

    public void AnaMenuButon()
    {
        Oyun.NewGame();
        for (int i = 0; i < 16; i++)
        {
            oyunpanel.kartlar[i].GetComponent<ObjeBoyut>().KartTuru = Fonksiyonlar.KartTurler.MasaKarti;
        }
        Rewardistendi = false;
        // Leaving the board, so its banner is requested again on return.
        oyunpanel.banneristendi = false;
        MenuPanel.SetActive(true);
        OyunPanel.SetActive(false);
        gameObject.SetActive(false);
    }
}
