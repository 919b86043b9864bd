/*
 * Runs the timed board screen of a 16-slot card game whose state lives in the saved record of an
 * OyunKayit object. On first activation a coroutine finds the OyunKayit, KartData and DilAyar
 * objects and builds 16 slot objects and 16 card objects. Only then does it set the loaded flag
 * that Update waits on. Each loaded frame copies the saved slot values onto the card objects,
 * refreshes the bonus icons and panel colour, and advances a one-second tick that opens a card,
 * adds points, checks for a level-up and checks for game over. Escape and the two menu buttons
 * save the record and hide the banner ad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OyunPanelScript : MonoBehaviour
{

    KartData KartVeri;
    /// <summary>
    /// Slot object i sits under MasaPanel and is the parent of card object i; both lists use the
    /// same index as Oyun.kayit.Slotlar.
    /// </summary>
    public List<GameObject> kartslot = new List<GameObject>();
    public List<GameObject> kartlar = new List<GameObject>();
    OyunKayit Oyun;
    DilAyar dil;
    /// <summary>
    /// Set only at the end of SayfaYukle, after the card objects exist; Update and
    /// BaslangicKartaBagliDegiskenler touch the board only while it is true.
    /// </summary>
    bool IlkDatalarYuklendi;
    /// <summary>
    /// Starts true so the first loaded frame colours RenkPanel; LevelAtlama sets it again after
    /// each level-up.
    /// </summary>
    bool BaslangicKartDegisti;
    public GameObject LoadingPanel;
    public GameObject LevelPanel;
    public GameObject MenuPanel;
    public GameObject GameOverPanel;
    public GameObject Kart_Slot_Prefab;
    public GameObject Kart_Prefab;
    public Slider ZamanSlider;
    public Slider LevelSlider;
    public Text OyunPuanTxt;
    public Image Joker_Hak_Image;
    public Image Kart_Hak_Image;
    /// <summary>
    /// Record whether the bell has already played while a bonus stays available, so ZilSes sounds
    /// once each time a bonus becomes available rather than every frame.
    /// </summary>
    bool jokerhakverildi;
    bool karthakverildi;
    public Image LevelSliderRenk;
    public admob ad;
    /// <summary>
    /// Cleared on Escape and by the menu buttons, so the next Update of an active panel requests
    /// the banner again.
    /// </summary>
    public bool banneristendi;

    /// <summary>
    /// Seconds since the last tick, measured from starttime in ZamanAkisi.
    /// </summary>
    float gecenzaman = 0;
    float starttime;

    void Start()
    {
        IlkDatalarYuklendi = false;
        BaslangicKartDegisti = true;
        StartCoroutine(SayfaYukle());
    }

    void BannerIste()
    {
        if (!banneristendi)
        {
            ad.RequestBanner();
            banneristendi = true;
        }
    }

    void Update()
    {
        // Runs every frame but asks the ad object only once until banneristendi is cleared.
        BannerIste();
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            banneristendi = false;
            Oyun.SaveGame();
            MenuPanel.SetActive(true);
            ad.HideBanner();
            // Leaving during the loading sequence stops it; a visit that finds the board not
            // loaded runs it again.
            LoadingPanel.SetActive(false);
            this.gameObject.SetActive(false);
            return;
        }
        if (IlkDatalarYuklendi)
        {
            // The saved values are copied onto the card objects every frame, so any change to
            // Oyun.kayit.Slotlar shows on the next frame.
            for (var i = 0; i < 16; i++)
            {
                kartlar[i].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[i];
            }
            // Card types are set before the tick, so a game over that sets Oyun_Tur to 1 turns the
            // cards into PanelKarti on the following frame.
            OyunTurKontrol(); Haklar();
            BaslangicKartaBagliDegiskenler();
            ZamanAkisi();
        }
        else if (!LoadingPanel.activeSelf)
        {
            // The board is not loaded, so a load starts; while the loading panel shows, no second
            // sequence is started.
            StartCoroutine(SayfaYukle());
        }
    }
    /// <summary>
    /// Shows progress towards the next level as unspent points over the next card's start cost,
    /// e.g. 150 left of 300 gives 0.5. ZamanAkisi calls it after LevelAtlama, so a level-up just
    /// taken has already removed its cost from the unspent points.
    /// </summary>
    void LevelSliderAyar()
    {
        double kalanpuan = (Convert.ToDouble(Oyun.kayit.Toplam_Puan) - Convert.ToDouble(Oyun.kayit.Harcanan_Puan));
        double gerekenpuan = Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart + 1).BaslangicPuan);
        LevelSlider.value = Convert.ToSingle(kalanpuan / gerekenpuan);
		LevelSliderRenk.color = Fonksiyonlar.Renk(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).Renk, 255);
    }
    IEnumerator SayfaYukle()
    {
        if (!IlkDatalarYuklendi)
        {
            LoadingPanel.SetActive(true);
            // Yielding a non-null object only resumes the coroutine on the next frame, so each
            // lookup runs on its own frame.
            Oyun = FindObjectOfType<OyunKayit>();
            yield return Oyun;
            KartVeri = FindObjectOfType<KartData>();
            yield return KartVeri;
            dil = FindObjectOfType<DilAyar>();
            yield return dil;
            // Does nothing here because the loaded flag is still false; Update sets the panel
            // colour once loading ends.
            BaslangicKartaBagliDegiskenler();
            // Slots must exist before BosKartAc parents one card to each of them.
            KartSlotYerlestir();
            BosKartAc();
            IlkDatalarYuklendi = true;
            yield return new WaitForSeconds(1f);
            LoadingPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Recolours RenkPanel from the current start card once per change of that card instead of on
    /// every frame.
    /// </summary>
    void BaslangicKartaBagliDegiskenler()
    {
        if (IlkDatalarYuklendi)
        {
            if (BaslangicKartDegisti)
            {
                transform.Find("RenkPanel").GetComponent<Image>().color = Fonksiyonlar.Renk(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).Renk, 80);
                BaslangicKartDegisti = false;
            }
        }
    }

    void KartSlotYerlestir()
    {
        for (var i = 0; i < 16; i++)
        {
            kartslot.Add(Instantiate(Kart_Slot_Prefab));
            // Each slot object becomes a child of the MasaPanel image, and SlotNo gives it its
            // index.
            kartslot[i].transform.SetParent(transform.Find("MasaPanel").GetComponent<Image>().transform);
            kartslot[i].GetComponent<ObjeBoyut>().SlotNo = i;
        }
    }
    void BosKartAc()
    {
        for (var i = 0; i < 16; i++)
        {
            kartlar.Add(Instantiate(Kart_Prefab));
            kartlar[i].transform.SetParent(kartslot[i].transform);
            kartlar[i].GetComponent<ObjeBoyut>().SlotNo = i;
            // Cards take their saved values at once, so a resumed game shows its board as soon as
            // it loads.
            kartlar[i].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[i];
        }
    }

    /// <summary>
    /// Oyun_Tur 0 is the running game; any other value, such as the 1 set at game over, makes every
    /// card a PanelKarti.
    /// </summary>
    void OyunTurKontrol()
    {
        if (Oyun.kayit.Oyun_Tur == 0)
        {
            for (var i = 0; i < 16; i++)
            {
                kartlar[i].GetComponent<ObjeBoyut>().KartTuru = Fonksiyonlar.KartTurler.MasaKarti;
            }
        }
        else
        {
            for (var i = 0; i < 16; i++)
            {
                kartlar[i].GetComponent<ObjeBoyut>().KartTuru = Fonksiyonlar.KartTurler.PanelKarti;
            }
        }
    }

    void ZamanAkisi()
    {
        // The clock runs only while Oyun_Tur is 0, so it stops once game over sets it to 1.
        if (Oyun.kayit.Oyun_Tur == 0)
        {

            // A tick happens on the first frame at or after a full second; between ticks the else
            // branch keeps gecenzaman current.
            if (gecenzaman >= 1f)
            {
                KartAc();
                OyunPuanHesapla();
                LevelAtlama();
                gecenzaman = 0;
                // Restarting from Time.time measures the next second from this frame, so time past
                // the full second is dropped, not carried over.
                starttime = Time.time;
                // Zaman is kept as a string and grows by 0.017 per tick.
                Oyun.kayit.Zaman = Convert.ToString(Convert.ToDouble(Oyun.kayit.Zaman) + 0.017);
                LevelSliderAyar();
                // Inside this branch Oyun_Tur is 0, so the second condition holds whenever
                // OyunBitti is true.
                if (OyunBitti() && Oyun.kayit.Oyun_Tur < 2)
                {
                    Oyun.kayit.Oyun_Tur = 1;
                    ad.HideBanner();
                    GameOverPanel.SetActive(true);
                }
            }
            else
            {
                // The modulo keeps the value under 60: a gap of 61.2 s since starttime reads as
                // 1.2 and ticks, while 60.5 s reads as 0.5 and waits.
                gecenzaman = (Time.time - starttime) % 60;
                // Dividing by 0.9 fills the bar before the tick: 0.45 s gives 0.5, and from 0.9 s
                // the slider clamps the value to its maximum.
                ZamanSlider.value = (gecenzaman / 0.9f);
            }

        }
    }

    /// <summary>
    /// Returns false while any slot is empty (0) or holds 1000. After that, it returns false if any
    /// slot matches a neighbour listed by KomsuSlotlar. Only a full board with no equal pair
    /// ends the game.
    /// </summary>
    bool OyunBitti()
    {
        for (int i = 0; i < 16; i++)
        {
            if (Oyun.kayit.Slotlar[i] == 1000 || Oyun.kayit.Slotlar[i] == 0)
            {
                return false;
            }
        }
        for (int i = 0; i < 16; i++)
        {
            for (int b = 0; b < Fonksiyonlar.KomsuSlotlar(i).Count; b++)
            {
                if (Oyun.kayit.Slotlar[i] == Oyun.kayit.Slotlar[Fonksiyonlar.KomsuSlotlar(i)[b]])
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Fills only the lowest-numbered empty slot, one card per tick; on a full board it changes
    /// nothing.
    /// </summary>
    void KartAc()
    {
        for (var i = 0; i < 16; i++)
        {
            if (Oyun.kayit.Slotlar[i] == 0)
            {
                Oyun.kayit.Slotlar[i] = Fonksiyonlar.AcilacakKart(Oyun.kayit.Baslangic_Kart, Oyun.kayit.Joker, Oyun.kayit.Farkli_Kart, Oyun.kayit.Toplam_KartSayi);
                kartlar[i].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[i];
                return;
            }
        }
    }

    /// <summary>
    /// Each slot adds its card's Puan minus a per-slot deduction, and the deduction then grows by
    /// one, so a card pays less each tick: Puan 5 pays 5, 4, 3, 2, 1 and then 0, 15 in total.
    /// LevelAtlama resets the deduction when it clears a slot.
    /// </summary>
    void OyunPuanHesapla()
    {
        for (int i = 0; i < Oyun.kayit.Slotlar.Count; i++)
        {
            // Every slot outline takes the colour of the card one below the start card.
            kartslot[i].GetComponent<Outline>().effectColor = Fonksiyonlar.Renk(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart - 1).Renk, 255);
            Oyun.kayit.Devam_Oyun_Puan = Convert.ToString(Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan) + Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Slotlar[i]).Puan) - Oyun.kayit.Dusulen_Puanlar[i]);
            Oyun.kayit.Toplam_Puan = Convert.ToString(Convert.ToDouble(Oyun.kayit.Toplam_Puan) + Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Slotlar[i]).Puan) - Oyun.kayit.Dusulen_Puanlar[i]);
            if (Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Slotlar[i]).Puan) > Oyun.kayit.Dusulen_Puanlar[i])
            {
                Oyun.kayit.Dusulen_Puanlar[i] = Oyun.kayit.Dusulen_Puanlar[i] + 1;
            }
        }
        // N0 formats with group separators and no decimals, so 12345.6 shows as 12,346 in an
        // English culture.
        OyunPuanTxt.GetComponent<ObjeBoyut>().TextIcerik = dil.TextDegerBul("Oyun_Puan_Text:") + " : " + string.Format("{0:N0}", (Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan)));
        GameObject.Find("SP_BaslangicKart").GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart;
    }

    void OnApplicationQuit()
    {
        Oyun.SaveGame();
    }

    /// <summary>
    /// Sets OyunPanel to a random local x and y within ±magnitude each frame for Sure seconds,
    /// keeping only the saved z. The offsets are centred on (0,0), not on the saved position. At
    /// the end the saved position is written to this component's own transform.
    /// </summary>
    public IEnumerator KameraSallama(float Sure, float magnitude)
    {

        Vector3 originalpos = GameObject.Find("OyunPanel").transform.localPosition;

        float elapsed = 0;

        while (elapsed < Sure)
        {

            float x = UnityEngine.Random.Range(-1f, 1f) * magnitude;
            float y = UnityEngine.Random.Range(-1f, 1f) * magnitude;

            GameObject.Find("OyunPanel").transform.localPosition = new Vector3(x, y, originalpos.z);

            elapsed += Time.deltaTime;

            yield return null;

        }

        transform.localPosition = originalpos;
    }

    /// <summary>
    /// Each bonus icon lights while unspent points reach the current start card's threshold and its
    /// counter is under its cap: Joker under 20, Farkli_Kart under 12. ZilSes plays once when an
    /// icon lights, and falling short resets the flag so the bell sounds again next time.
    /// </summary>
    void Haklar()
    {

		if (Convert.ToDouble(Oyun.kayit.Toplam_Puan) - Convert.ToDouble(Oyun.kayit.Harcanan_Puan) >= Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).JokerAcilmaPuan) && Oyun.kayit.Joker < 20)
        {
            if (!jokerhakverildi)
            {
                Joker_Hak_Image.sprite = Resources.Load<Sprite>("DigerSprite/joker_card_0");
                SoundManagerKod.PlaySound("ZilSes");
                jokerhakverildi = true;

            }
        }
        else
        {
            Joker_Hak_Image.sprite = Resources.Load<Sprite>("DigerSprite/joker_card_1");
            jokerhakverildi = false;
        }
		if (Convert.ToDouble(Oyun.kayit.Toplam_Puan) - Convert.ToDouble(Oyun.kayit.Harcanan_Puan) >= Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart).FarkliKagitKapamaPuan) && Oyun.kayit.Farkli_Kart < 12)
        {
            if (!karthakverildi)
            {
                Kart_Hak_Image.sprite = Resources.Load<Sprite>("DigerSprite/reduce_card_0");
                SoundManagerKod.PlaySound("ZilSes");
                karthakverildi = true;
            }
        }
        else
        {
            Kart_Hak_Image.sprite = Resources.Load<Sprite>("DigerSprite/reduce_card_1");
            karthakverildi = false;
        }
    }

    /// <summary>
    /// Raises at most one level per tick. When unspent points cover the next card's BaslangicPuan,
    /// that cost is added to Harcanan_Puan and the start card rises by one. The joker, card and ad
    /// counters reset, and RenkPanel is flagged for recolouring.
    /// </summary>
    void LevelAtlama()
    {
		if (Convert.ToDouble(Oyun.kayit.Toplam_Puan) - Convert.ToDouble(Oyun.kayit.Harcanan_Puan) >= Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart + 1).BaslangicPuan) && Oyun.kayit.Baslangic_Kart < Oyun.kayit.Toplam_KartSayi)
        {
            Oyun.kayit.Harcanan_Puan = Convert.ToString(Convert.ToDouble(Oyun.kayit.Harcanan_Puan) + Convert.ToDouble(KartVeri.IDileKartBul(Oyun.kayit.Baslangic_Kart + 1).BaslangicPuan));
            Oyun.kayit.Baslangic_Kart = Oyun.kayit.Baslangic_Kart + 1;
            Oyun.kayit.Joker = 0;
            Oyun.kayit.Farkli_Kart = 0;
            Oyun.kayit.Ad_Joker_al = 0;
            Oyun.kayit.Ad_FarkliKard = 0;
            BaslangicKartDegisti = true;
            LevelPanel.SetActive(true);
            SoundManagerKod.PlaySound("LevelSes");
            // Clears each filled slot more than two steps below the new start card: with start
            // card 7, slots holding 1 to 4 empty while 5 and 6 stay. A cleared slot's deduction
            // returns to 0.
            for (int i = 0; i < Oyun.kayit.Slotlar.Count; i++)
            {
                if (Oyun.kayit.Slotlar[i] != 0 && Oyun.kayit.Baslangic_Kart - 2 > Oyun.kayit.Slotlar[i])
                {
                    Oyun.kayit.Slotlar[i] = 0;
                    kartlar[i].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[i];
                    Oyun.kayit.Dusulen_Puanlar[i] = 0;
                }
            }

        }
    }

    /// <summary>
    /// Unlike Escape, these buttons save and hide the banner but switch no panels themselves.
    /// </summary>
    public void AnaMenuButon()
    {
        banneristendi = false;
        Oyun.SaveGame();
        ad.HideBanner();
    }
    public void SettingsMenuButon()
    {
        banneristendi = false;
        Oyun.SaveGame();
        ad.HideBanner();
    }
}
