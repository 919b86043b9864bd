/*
 * Shows the player's standing on the ranking screen. On activation a coroutine finds the
 * OyunKayit, KartData, DilAyar and WebKontrol objects, asks WebKontrol to load its values and then
 * sets the loaded flag. From then on Update calls SayfaYukleme every frame. SayfaYukleme shows the
 * no-connection panel when the rank value is 0 or less. Otherwise it fills three sections from the
 * saved record and the WebKontrol fields: total points, best single-game points and the highest
 * card seen. Escape and AnaMenuButon both clear the flag and hide both result panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankingPanelScript : MonoBehaviour
{

    KartData KartVeri;
    OyunKayit Oyun;
    DilAyar dil;
    WebKontrol webiletisim;
    /// <summary>
    /// False until SayfaYukle has run through its lookups; while it is false, Update calls
    /// SayfaYukle instead of drawing the page.
    /// </summary>
    bool IlkDatalarYuklendi;
    public GameObject LoadingPanel;
    public GameObject BaglantiYokPanel;
    public GameObject BaglantiVarPanel;
    public GameObject MenuPanel;


    void Start()
    {
        IlkDatalarYuklendi = false;
        StartCoroutine(SayfaYukle());
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Oyun.SaveGame();
            // As the Back button does, so the next visit loads the web values again. A loading
            // sequence cut short here leaves no loading panel over the menu.
            AnaMenuButon();
            LoadingPanel.SetActive(false);
            MenuPanel.SetActive(true);
            this.gameObject.SetActive(false);
            return;
        }

        // The page is redrawn every frame, so its texts follow the WebKontrol fields and the saved
        // record whenever they change.
        if (IlkDatalarYuklendi)
        {
            SayfaYukleme();
        }
        else
        {
            StartCoroutine(SayfaYukle());
        }
    }

    /// <summary>
    /// Returns the page to its unloaded state and hides both result panels, so nothing from the
    /// last visit shows before new values are read.
    /// </summary>
    public void AnaMenuButon()
    {
        IlkDatalarYuklendi = false;
        BaglantiYokPanel.SetActive(false);
        BaglantiVarPanel.SetActive(false);
    }

    IEnumerator SayfaYukle()
    {
        if (!IlkDatalarYuklendi)
        {
            LoadingPanel.SetActive(true);
            Oyun = FindObjectOfType<OyunKayit>();
            yield return Oyun;
            KartVeri = FindObjectOfType<KartData>();
            yield return KartVeri;
            dil = FindObjectOfType<DilAyar>();
            // WebDegerleriYukle is called before the flag is set, and the coroutine waits only one
            // frame after it. The page then shows whatever values WebKontrol holds and updates as
            // they change.
            yield return dil; webiletisim = FindObjectOfType<WebKontrol>();
            webiletisim.WebDegerleriYukle();
            yield return webiletisim;
            IlkDatalarYuklendi = true;
            // The loading panel stays up one more second after the flag is set, while Update is
            // already filling the panels beneath it.
            yield return new WaitForSeconds(1f);
            LoadingPanel.SetActive(false);

        }
    }

    void SayfaYukleme()
    {
        // A rank of 0 or less is treated as no connection, so only the no-connection panel shows
        // and none of the texts below are touched.
        if (Convert.ToDouble(webiletisim.Max_Puan_Sira) <= 0)
        {
            BaglantiYokPanel.SetActive(true);
            BaglantiVarPanel.SetActive(false);
        }
        else
        {
            BaglantiYokPanel.SetActive(false);
            BaglantiVarPanel.SetActive(true);
            // Transform.Find with a plain name searches only direct children, so each lookup walks
            // one level at a time: BaglantiVarPanel, then a section panel, then the text.
            Text Toplam_Oyuncu = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.
            Find("RP_BV_ToplamOyuncuPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamOyuncuTxt").GetComponent<Text>();

            // N0 shows whole numbers with group separators, so 1234567 shows as 1,234,567 in an
            // English culture.
            Toplam_Oyuncu.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Toplam_Oyuncu));

            Text Toplam_Puan = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanTxt").GetComponent<Text>();

            // The player's own total comes from the saved record, not from the web values.
            Toplam_Puan.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(Oyun.kayit.Toplam_Puan));

            Text Toplam_Puan_Ustteki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_ToplamPuanOncekiText").GetComponent<Text>();
            // The neighbour text is cleared first and filled only for a value above 0. A value of
            // 0 or less therefore leaves it blank instead of keeping the previous frame's number.
            Toplam_Puan_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Puan_Ustteki) > 0)
            {
                Toplam_Puan_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Puan_Ustteki));
            }

            Text Toplam_Puan_Alttaki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_ToplamPuanSonrakiText").GetComponent<Text>();

            // Same clear-then-fill rule for the neighbour on the other side.
            Toplam_Puan_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Puan_Alttaki) > 0)
            {
                Toplam_Puan_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Puan_Alttaki));

            }

            Text Toplam_Puan_Sira = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_ToplamPuanSiraTxt").GetComponent<Text>();

            // The rank already tested above 0 at the top of this method is shown here with group
            // separators.
            Toplam_Puan_Sira.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Puan_Sira));

            Text Toplam_Puan_BestPlayer = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_ToplamPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_ToplamPuanBestPlayerPuan").GetComponent<Text>();

            Toplam_Puan_BestPlayer.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Puan_Birinci));

            Text Oyun_Puan = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanTxt").GetComponent<Text>();

            // The single-game section shows the best score reached in one game, taken from the
            // saved record.
            Oyun_Puan.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(Oyun.kayit.Bir_Oyunda_En_Yuksek_Puan));

            Text Oyun_Puan_Ustteki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanOncekiText").GetComponent<Text>();
            // The single-game neighbours follow the same blank-unless-positive rule as the
            // total-points section.
            Oyun_Puan_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Game_Puan_Ustteki) > 0)
            {
                Oyun_Puan_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Game_Puan_Ustteki));
            }

            Text Oyun_Puan_Alttaki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanSonrakiText").GetComponent<Text>();

            Oyun_Puan_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Game_Puan_Alttaki) > 0)
            {
                Oyun_Puan_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Game_Puan_Alttaki));

            }

            Text Oyun_Puan_Sira = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanSiraTxt").GetComponent<Text>();

            Oyun_Puan_Sira.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Game_Puan_Sira));

            Text Oyun_Puan_BestPlayer = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_OyunPuanPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanBestPlayerPuan").GetComponent<Text>();

            Oyun_Puan_BestPlayer.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Game_Puan_Birinci));

            // The card section reuses the RP_BV_OyunPuan child names. Because Find looks only
            // under RP_BV_MaxCardPanel, these names cannot reach the texts of the single-game
            // section.
            Text MaxCard = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_MaxCardPanel").GetComponent<Image>().transform.
            Find("RP_BV_OyunPuanTxt").GetComponent<Text>();

            // Cards are shown by their SayisalDeger text from KartData, not by id. The player's
            // card comes from the saved record.
            MaxCard.GetComponent<ObjeBoyut>().TextIcerik = KartVeri.IDileKartBul(Oyun.kayit.Gorulen_En_Yuksek_Kart).SayisalDeger;

            Text MaxCard_Ustteki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_MaxCardPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanOncekiText").GetComponent<Text>();
            MaxCard_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Card_Ustteki) > 0)
            {
                // The web card ids are converted to int before the KartData lookup.
                MaxCard_Ustteki.GetComponent<ObjeBoyut>().TextIcerik = KartVeri.IDileKartBul(Convert.ToInt32(webiletisim.Max_Card_Ustteki)).SayisalDeger;
            }
            Text MaxCard_Alttaki = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_MaxCardPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanSonrakiText").GetComponent<Text>();

            MaxCard_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = string.Empty;

            if (Convert.ToDouble(webiletisim.Max_Card_Alttaki) > 0)
            {
                MaxCard_Alttaki.GetComponent<ObjeBoyut>().TextIcerik = KartVeri.IDileKartBul(Convert.ToInt32(webiletisim.Max_Card_Alttaki)).SayisalDeger;

            }

            Text MaxCard_Sira = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_MaxCardPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanSiraTxt").GetComponent<Text>();

            // The card rank is a plain number and is formatted like the point ranks.
            MaxCard_Sira.GetComponent<ObjeBoyut>().TextIcerik = string.Format("{0:N0}", Convert.ToDouble(webiletisim.Max_Card_Sira));

            Text MaxCard_BestPlayer = gameObject.transform.Find("BaglantiVarPanel").GetComponent<Image>().transform.Find("RP_BV_MaxCardPanel").GetComponent<Image>()
            .transform.Find("RP_BV_OyunPuanBestPlayerPuan").GetComponent<Text>();

            // The first-place card is looked up without the positive-value test used for the
            // neighbours.
            MaxCard_BestPlayer.GetComponent<ObjeBoyut>().TextIcerik = KartVeri.IDileKartBul(Convert.ToInt32(webiletisim.Max_Card_Birinci)).SayisalDeger;


        }

    }
}
