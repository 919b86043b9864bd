/*
 * Drives a settings screen that shows the player's saved points, joker level and extra-card
 * purchase state, and lets the player spend points or watch rewarded ads for more. A coroutine
 * first finds the scene's OyunKayit and KartData while a loading panel is shown. Once both are
 * found, Update rewrites every label, sprite and card slot from Oyun.kayit on each frame. The
 * purchase handlers only change the saved record, and the next frame's refresh shows the result. A
 * rewarded video is requested once per visit, and Escape hands control back to the menu panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SettingsPanelScript : MonoBehaviour
{
    /// <summary>
    /// The scene's KartData, found by SayfaYukle. IDileKartBul(Baslangic_Kart) on it supplies the
    /// joker and extra-card prices, which both the labels and the purchase handlers use.
    /// </summary>
    private KartData KartVeri;
    private OyunKayit Oyun;
    /// <summary>
    /// True once both lookups have finished. It gates the per-frame refresh in Update, which reads
    /// Oyun and KartVeri.
    /// </summary>
    private bool anaogeleryuklendi;

    public GameObject ResumeGameButton;
    public GameObject MenuPanel;
    public GameObject LoadingPanel;
    /// <summary>
    /// Only passed through to Fonksiyonlar.ObjeBoyutlandirYerlestir when the extra-card image is
    /// placed.
    /// </summary>
    public RuntimeAnimatorController Animasyon;
    /// <summary>
    /// Rewarded-video component. It is asked for a video once per visit, polled each frame for
    /// RewardedVideoLoaded to show or hide the ad buttons, and told to show the video by the two
    /// reward handlers.
    /// </summary>
    public admob ad;

    /// <summary>
    /// Whether a rewarded video has been requested during this visit. Rewardiste sets it, and
    /// Escape and SettingstenCikis clear it.
    /// </summary>
    private bool Rewardistendi;

    // Use this for initialization
    void Start()
    {
        // Start runs once per component lifetime. When the panel is hidden and shown again, the
        // flag stays true and the loading sequence does not run again, unless Escape cut it short.
        anaogeleryuklendi = false;
        StartCoroutine(SayfaYukle());
    }

    /// <summary>
    /// Finds the save and card data while the loading panel is up. StartCoroutine runs this up to
    /// the first yield at once, so the loading panel is already active when the next Update checks
    /// it, and Update does not start a second copy. Yielding the found objects only waits one frame
    /// each. The flag is set before the one-second wait, so the refresh starts behind the loading
    /// panel and the screen is already filled in when the panel is hidden.
    /// </summary>
    IEnumerator SayfaYukle()
    {
        if (!anaogeleryuklendi)
        {
            LoadingPanel.SetActive(true);

            Oyun = FindObjectOfType<OyunKayit>();

            yield return Oyun;

            KartVeri = FindObjectOfType<KartData>();

            yield return KartVeri;

            anaogeleryuklendi = true;

            yield return new WaitForSeconds(1f);

            LoadingPanel.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape returns to the menu. The ad-request flag is cleared first, so reopening the panel
        // triggers a new request. Deactivating this object stops any running coroutine, so leaving
        // during the loading sequence hides the loading panel, and a visit that finds the screen
        // not loaded runs the sequence again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MenuPanel.SetActive(true);
            Rewardistendi = false;
            LoadingPanel.SetActive(false);
            this.gameObject.SetActive(false);
            return;
        }

        // This runs before the loaded check, so the video request goes out even while the loading
        // panel is still up.
        Rewardiste();

        // These run each frame, so changes the purchase handlers make to Oyun.kayit show up
        // without any explicit refresh call. FarkliKartBanner must stay after FarkliKart, because
        // it overwrites some of the slot IDs FarkliKart has just written.
        if (anaogeleryuklendi)
        {
            ButonGosterim();

            JokerDeger();

            Puanlar();

            JokerSans();

            FarkliKart();

            FarkliKartBanner();
        }
        else if (!LoadingPanel.activeSelf)
        {
            StartCoroutine(SayfaYukle());
        }
    }

    /// <summary>
    /// Public entry that only clears the request flag, so the next Update asks the ad component for
    /// a new video. Unlike Escape, it changes no panels.
    /// </summary>
    public void SettingstenCikis()
    {
        Rewardistendi = false;
    }
    /// <summary>
    /// Requests a rewarded video at most once until the flag is cleared, even though Update calls
    /// it every frame.
    /// </summary>
    private void Rewardiste()
    {
        if (!Rewardistendi)
        {
            ad.RequestRewardBasedVideo();
            Rewardistendi = true;
        }
    }

    /// <summary>
    /// Fills the three point labels with thousands-grouped whole numbers (format N0, whose
    /// separator depends on the culture). The remaining figure is total minus spent: a total of
    /// 12500 and spent of 3000 shows 9,500 in an en-US culture.
    /// </summary>
    private void Puanlar()
    {
        this.transform.Find("SP_ToplamPuanDegerText").GetComponent<Text>().GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Toplam_Puan));
        this.transform.Find("SP_HarcananPuanDegerText").GetComponent<Text>().GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan));
        this.transform.Find("SP_KalanPuanDegerText").GetComponent<Text>().GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan));
    }

    /// <summary>
    /// Shows the extra-card state for the current Farkli_Kart count, which runs from 0 to 12 under
    /// the cap kept by FarkliKartButonTiklandi. It adjusts the edge slots of the card strip, places
    /// SP_FK_Image with a count-dependent x pair, writes the count, then fills in the price,
    /// shortfall, buy sprite and ad button. A count outside 0 to 12 matches no branch: it leaves
    /// the slots as FarkliKart set them and passes 0 for both x values.
    /// </summary>
    private void FarkliKartBanner()
    {
        // Only x1 and x2 depend on the count; y1 and y2 stay fixed.
        double x1 = 0;
        double y1 = 80;
        double x2 = 0;
        double y2 = -341;
        // Slots past the last card of the deck stay empty, as FarkliKart leaves them.
        int kart_3 = Oyun.kayit.Baslangic_Kart + 3 <= Oyun.kayit.Toplam_KartSayi ? Oyun.kayit.Baslangic_Kart + 3 : 0;
        int kart_4 = Oyun.kayit.Baslangic_Kart + 4 <= Oyun.kayit.Toplam_KartSayi ? Oyun.kayit.Baslangic_Kart + 4 : 0;

        // FarkliKart has just filled slots -2 to 4, so clearing 3 and 4 leaves at most slots -2 to
        // 2 filled.
        if (Oyun.kayit.Farkli_Kart == 0)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;

            x1 = 960;
            x2 = -195;
        }
        else if (Oyun.kayit.Farkli_Kart >= 1 && Oyun.kayit.Farkli_Kart < 6)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;

            x1 = 960 + 15;
            x2 = -195 + ((Oyun.kayit.Farkli_Kart * 39) - 15);
        }
        else if (Oyun.kayit.Farkli_Kart == 6)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;

            x1 = 960;
            x2 = 0;
        }
        else if (Oyun.kayit.Farkli_Kart >= 7 && Oyun.kayit.Farkli_Kart < 12)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_4;

            x1 = 960 + 15;
            x2 = (Oyun.kayit.Farkli_Kart - 6) * 39 - 15;
        }
        else if (Oyun.kayit.Farkli_Kart == 12)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = kart_4;

            x1 = 960;
            x2 = 195;
        }

        // Placement runs after the branch, so every count, including out-of-range ones,
        // repositions the image.
        Fonksiyonlar.ObjeBoyutlandirYerlestir(this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Image").GetComponent<Image>().gameObject, Fonksiyonlar.ObjeTurler.Game_Object, Animasyon, x1, y1, x2, y2, 0, Fonksiyonlar.FontTurler.DileUygun, string.Empty, 0, Fonksiyonlar.KartTurler.MasaKarti, 0, Fonksiyonlar.Tercume.TercumeEtme, 0);
        this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Image").GetComponent<Image>().transform.Find("SP_FK_DegerText").GetComponent<ObjeBoyut>().TextIcerik = System.Convert.ToString(Oyun.kayit.Farkli_Kart);

        // Below the cap, the price is the current card's FarkliKagitKapamaPuan. The buy sprite
        // only reflects whether remaining points cover it; FarkliKartButonTiklandi repeats the
        // same test before spending.
        if (Oyun.kayit.Farkli_Kart < 12)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliBedelTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan));
            if (System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) >= System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan))
            {
                this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
                this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buy");
            }
            else
            {
                // The shortfall is remaining minus price, so the label shows a negative number:
                // 400 remaining against a price of 1000 shows -600.
                this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) - System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan));
                this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buynot");
            }

            // The ad button appears only while Ad_FarkliKard is below 2 and a video is loaded.
            // RewardedVideoLoaded is polled every frame, so the button appears as soon as it turns
            // true.
            if (Oyun.kayit.Ad_FarkliKard < 2)
            {
                if (ad.RewardedVideoLoaded)
                {
                    this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartAdButon").GetComponent<Button>().gameObject.SetActive(true);
                }
                else
                {
                    this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartAdButon").GetComponent<Button>().gameObject.SetActive(false);
                }
            }
            else
            {
                this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartAdButon").GetComponent<Button>().gameObject.SetActive(false);
            }
        }
        else
        {
            // At the cap nothing more can be bought: both figures read 0, the sprite is the
            // not-buyable one and the ad button is hidden.
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliBedelTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buynot");
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FarkliKartAdButon").GetComponent<Button>().gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the six card slots around the current card: slot 0 gets Baslangic_Kart and slot n gets
    /// Baslangic_Kart + n. The branches for cards 1 and 2 set 0 for slots before card 1, and those
    /// for the last four cards set 0 for slots past Toplam_KartSayi. With 20 cards and current card
    /// 19, slots -2, -1 and 1 get 17, 18 and 20, and slots 2 to 4 get 0. A current card outside 1
    /// to Toplam_KartSayi matches no branch and leaves the side slots unchanged.
    /// </summary>
    private void FarkliKart()
    {
        this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_0").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart;

        if (Oyun.kayit.Baslangic_Kart == 1)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 4;
        }
        else if (Oyun.kayit.Baslangic_Kart == 2)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 4;
        }
        else if (Oyun.kayit.Baslangic_Kart > 2 && Oyun.kayit.Baslangic_Kart < Oyun.kayit.Toplam_KartSayi - 3)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 4;
        }
        else if (Oyun.kayit.Baslangic_Kart == Oyun.kayit.Toplam_KartSayi - 3)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 3;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
        }
        else if (Oyun.kayit.Baslangic_Kart == Oyun.kayit.Toplam_KartSayi - 2)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
        }
        else if (Oyun.kayit.Baslangic_Kart == Oyun.kayit.Toplam_KartSayi - 1)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart + 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
        }
        else if (Oyun.kayit.Baslangic_Kart == Oyun.kayit.Toplam_KartSayi)
        {
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 2;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_-1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart - 1;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_1").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_2").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_3").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
            this.transform.Find("SP_FarkliKartPanel").GetComponent<Image>().transform.Find("SP_FK_Kart_4").GetComponent<Image>().GetComponent<ObjeBoyut>().KartDegerId = 0;
        }
    }

    /// <summary>
    /// Same layout as the extra-card price block, but for jokers. Below 20, the price is the
    /// current card's JokerAcilmaPuan, the sprite shows whether remaining points cover it, and the
    /// shortfall label shows a negative difference otherwise. The ad button needs Ad_Joker_al below
    /// 2 and a loaded video. At 20 or more, everything reads 0 and the ad button is hidden.
    /// </summary>
    private void JokerSans()
    {
        if (Oyun.kayit.Joker < 20)
        {
            this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerBedelTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan));
            if (System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) >= System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan))
            {
                this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
                // Each panel's button has its own child named SP_JSB_Image, found under that
                // button.
                this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buy");
            }
            else
            {
                this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) - System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan));
                this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buynot");
            }

            if (Oyun.kayit.Ad_Joker_al < 2)
            {
                if (ad.RewardedVideoLoaded)
                {
                    this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansAdButon").GetComponent<Button>().gameObject.SetActive(true);
                }
                else
                {
                    this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansAdButon").GetComponent<Button>().gameObject.SetActive(false);
                }
            }
            else
            {
                this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansAdButon").GetComponent<Button>().gameObject.SetActive(false);
            }
        }
        else
        {
            this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerBedelTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
            this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerIhtiyacTxt").GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", 0);
            this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansButton").GetComponent<Button>().transform.Find("SP_JSB_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/buynot");
            this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerSansAdButon").GetComponent<Button>().gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The resume button is shown only while Devam_Oyun_Puan converts to a positive number; zero or
    /// a negative value hides it.
    /// </summary>
    private void ButonGosterim()
    {
        if (System.Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan) > 0)
        {
            ResumeGameButton.SetActive(true);
        }
        else
        {
            ResumeGameButton.SetActive(false);
        }
    }

    /// <summary>
    /// With fewer than 20 jokers and enough remaining points, adds 5 jokers and adds the price to
    /// the spent total, stored back as a string. Only the record changes; the next Update refreshes
    /// the labels. The test uses the value before the purchase, so 15 becomes 20 and stops further
    /// buys, while 17 would become 22.
    /// </summary>
    public void JokerAlButonTiklandi()
    {
        if (Oyun.kayit.Joker < 20 && (System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan)) >= System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan))
        {
            Oyun.kayit.Joker = Oyun.kayit.Joker + 5;
            Oyun.kayit.Harcanan_Puan = System.Convert.ToString(System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) + System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan));
        }
    }

    /// <summary>
    /// With a count below 12 and enough remaining points, adds 1 and adds the price to the spent
    /// points. The cap of 12 matches the highest count FarkliKartBanner lays out.
    /// </summary>
    public void FarkliKartButonTiklandi()
    {
        if (Oyun.kayit.Farkli_Kart < 12 && (System.Convert.ToDouble(Oyun.kayit.Toplam_Puan) - System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan)) >= System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan))
        {
            Oyun.kayit.Farkli_Kart = Oyun.kayit.Farkli_Kart + 1;
            Oyun.kayit.Harcanan_Puan = System.Convert.ToString(System.Convert.ToDouble(Oyun.kayit.Harcanan_Puan) + System.Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan));
        }
    }

    /// <summary>
    /// Shows the joker count divided by ten with two decimals and a percent sign: 15 shows 1.50 %
    /// in an en-US culture.
    /// </summary>
    private void JokerDeger()
    {
        this.transform.Find("SP_JokerCardPanel").GetComponent<Image>().transform.Find("SP_JokerDegerTxt").GetComponent<Text>().GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N2}", System.Convert.ToDouble(Oyun.kayit.Joker) / 10.0f) + " %";
    }

    /// <summary>
    /// Sets the video type to 1, then shows the rewarded video; nothing in this class changes
    /// Oyun.kayit here.
    /// </summary>
    public void JokerHakkazan()
    {
        ad.RewardedVideoTip = 1;
        ad.RewardedVideoShow();
    }

    /// <summary>
    /// Same as JokerHakkazan, with type 2.
    /// </summary>
    public void KartHakkazan()
    {
        ad.RewardedVideoTip = 2;
        ad.RewardedVideoShow();
    }

}
