// The host's part of the scene: builds the objects that the scripts in src/ look up, wires their
// public fields as the inspector would, and wires the buttons a player presses.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Tur = Fonksiyonlar.ObjeTurler;
using KartTur = Fonksiyonlar.KartTurler;

/// <summary>
/// The host's handle on the built scene: the Canvas, each panel and the save component, for
/// commands and printing.
/// </summary>
public class Sahne
{
    public GameObject Canvas, MenuPanel, Ratepanel, LoadingPanel, OyunPanel, LevelPanel, GameOverPanel, SettingsPanel, RankingPanel, YardimPanel;
    public OyunKayit Kayit;

    /// <summary>Builds the scene with its data folder; the menu is active, the other panels hidden.</summary>
    public static Sahne Kur(string veriKlasoru)
    {
        Engine.Reset();
        // The invariant culture makes number parsing and formatting, in the scripts and the host
        // ("wait 1.5", "0.00"), independent of the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // This is set before any component is added, so saves and PlayerPrefs.json land in the
        // data folder. PlayerPrefs reads its file only on first use, from this path.
        Application.persistentDataPath = veriKlasoru;
        System.IO.Directory.CreateDirectory(veriKlasoru);
        Sahne s = new Sahne();
        s.Kur();
        return s;
    }

    /// <summary>
    /// SetParent with false keeps the local layout. The active flag is set after parenting, so an
    /// inactive parent still hides the object.
    /// </summary>
    static GameObject Obje(string ad, Transform ust, bool aktif = true)
    {
        GameObject g = new GameObject(ad);
        g.transform.SetParent(ust, false);
        g.SetActive(aktif);
        return g;
    }

    /// <summary>
    /// A panel is an object with an Image, which Program reads for sprites and colour.
    /// </summary>
    static GameObject Panel(string ad, Transform ust, bool aktif = true)
    {
        GameObject g = Obje(ad, ust, aktif);
        g.AddComponent<Image>();
        return g;
    }

    /// <summary>
    /// The ObjeBoyut sets the layout type, size and position; any left out are 0.
    /// </summary>
    static ObjeBoyut Boyut(GameObject g, Tur tur, int genislik = 0, int yukseklik = 0, int x = 0, int y = 0)
    {
        ObjeBoyut b = g.AddComponent<ObjeBoyut>();
        b.ObjeTur = tur;
        b.Genislik = genislik;
        b.Yukseklik = yukseklik;
        b.Pozisyon_x = x;
        b.Pozisyon_y = y;
        return b;
    }

    /// <summary>A text laid out by ObjeBoyut; with cevir the content is a language key.</summary>
    static Text Yazi(string ad, Transform ust, string icerik = "", bool cevir = false)
    {
        // Every text gets a 600x100 box with font size 60 laid out by ObjeBoyut. TercumeEt marks
        // the content as a key for the language file.
        GameObject g = Obje(ad, ust);
        Text t = g.AddComponent<Text>();
        ObjeBoyut b = Boyut(g, Tur.Text_Box, 600, 100, 0, 0);
        b.FontBuyukluk = 60;
        b.TextIcerik = icerik;
        b.Ceviri = cevir ? Fonksiyonlar.Tercume.TercumeEt : Fonksiyonlar.Tercume.TercumeEtme;
        return t;
    }

    static ObjeBoyut Kart(string ad, Transform ust, int id = 0, int x = 0, int y = 0)
    {
        GameObject g = Panel(ad, ust);
        ObjeBoyut b = Boyut(g, Tur.Kartgorunum, 246, 366, x, y);
        b.KartTuru = KartTur.PanelKarti;
        b.KartDegerId = id;
        return b;
    }

    /// <summary>
    /// Listeners are added in argument order, so a script's handler runs before the panel swaps
    /// that follow it. A label ending in ":" is a language key, and a null label makes a button
    /// with no text child.
    /// </summary>
    static GameObject Dugme(string ad, Transform ust, string yazi, params UnityAction[] tiklaninca)
    {
        GameObject g = Panel(ad, ust);
        Button d = g.AddComponent<Button>();
        foreach (UnityAction a in tiklaninca) d.onClick.AddListener(a);
        // The label's name, the button name plus "_Text", is the name Program looks up to show a
        // button's label and to skip it as a plain text.
        if (yazi != null) Yazi(ad + "_Text", g.transform, yazi, yazi.EndsWith(":"));
        return g;
    }

    /// <summary>
    /// Each call makes a new action that sets g's active state when clicked.
    /// </summary>
    static UnityAction Goster(GameObject g, bool aktif) => () => g.SetActive(aktif);

    void Kur()
    {
        // One object holds the save, card data, language, web and ad components. The single admob
        // is handed to every script that shows videos.
        GameObject yonetici = new GameObject("Yonetici");
        Kayit = yonetici.AddComponent<OyunKayit>();
        yonetici.AddComponent<KartData>();
        yonetici.AddComponent<DilAyar>();
        yonetici.AddComponent<WebKontrol>();
        admob ad = yonetici.AddComponent<admob>();
        GameObject ses = new GameObject("SoundManager");
        ses.AddComponent<AudioSource>();
        ses.AddComponent<SoundManagerKod>();

        // The panels are added in this order, which is the order Ekran prints them in.
        Canvas = new GameObject("Canvas");
        Transform c = Canvas.transform;
        // The inactive holder keeps the slot and card templates out of sight and out of every
        // visible search.
        GameObject prefablar = Obje("Prefabs", c, false);
        MenuPanel = Panel("MenuPanel", c);
        OyunPanel = Panel("OyunPanel", c, false);
        LevelPanel = Panel("LevelPanel", c, false);
        GameOverPanel = Panel("GameOverPanel", c, false);
        SettingsPanel = Panel("SettingsPanel", c, false);
        RankingPanel = Panel("RankingPanel", c, false);
        YardimPanel = Panel("YardimPanel", c, false);
        LoadingPanel = Panel("LoadingPanel", c, false);
        Yazi("LoadingText", LoadingPanel.transform, "Loading...");

        // Menu and its rate prompt.
        MenuPanelScript menu = MenuPanel.AddComponent<MenuPanelScript>();
        Transform m = MenuPanel.transform;
        // New game runs the menu script's handler first, then hides the menu and shows the board.
        Dugme("YeniOyun", m, "Yeni_Oyun:", menu.YeniOyunButon, Goster(MenuPanel, false), Goster(OyunPanel, true));
        // Resume starts hidden. The menu script receives it as ResumeGameButton and decides when
        // it appears.
        GameObject devam = Dugme("Devam", m, "Devam_Et:", Goster(MenuPanel, false), Goster(OyunPanel, true));
        devam.SetActive(false);
        Dugme("Ayarlar", m, "Ayarlar:", Goster(MenuPanel, false), Goster(SettingsPanel, true));
        Dugme("Siralama", m, "Siralama:", Goster(MenuPanel, false), Goster(RankingPanel, true));
        Dugme("Yardim", m, "Yardim:", Goster(MenuPanel, false), Goster(YardimPanel, true));
        // Exit only calls the script; no panel is switched here.
        Dugme("Cikis", m, "Cikis:", menu.CikisButonTiklandi);
        Ratepanel = Panel("Ratepanel", m, false);
        Yazi("RateText", Ratepanel.transform, "Do you like the game? Rate it!");
        Dugme("Rate", Ratepanel.transform, "Rate", menu.RateButon);
        Dugme("Later", Ratepanel.transform, "Later", menu.HatirlatButon);
        Dugme("Never", Ratepanel.transform, "Never", menu.BirdahaSormaButon);
        menu.LoadingPanel = LoadingPanel;
        menu.ResumeGameButton = devam;
        menu.Ratepanel = Ratepanel;

        // Prefabs of a board slot and a board card, kept under an inactive holder.
        GameObject slot = Panel("KartSlot", prefablar.transform);
        // The slot's Outline starts disabled.
        slot.AddComponent<Outline>().enabled = false;
        Boyut(slot, Tur.Kartslot);
        slot.AddComponent<SlotScript>();
        GameObject kart = Panel("Kart", prefablar.transform);
        // The board card template is 310x462, larger than the 246x366 panel cards made by Kart.
        Boyut(kart, Tur.Kartgorunum, 310, 462);
        kart.AddComponent<KartKod>();
        kart.AddComponent<CanvasGroup>();

        // Board.
        OyunPanelScript oyun = OyunPanel.AddComponent<OyunPanelScript>();
        Transform o = OyunPanel.transform;
        Panel("RenkPanel", o);
        GameObject skor = Panel("SkorPanel", o);
        Boyut(skor, Tur.SkorPanel);
        // The start card in the score bar has value id 1 and sits at x -560.
        Kart("SP_BaslangicKart", skor.transform, 1, -560, 0);
        oyun.OyunPuanTxt = Yazi("OyunPuanText", skor.transform);
        oyun.ZamanSlider = Obje("ZamanSlider", skor.transform).AddComponent<Slider>();
        GameObject level = Obje("LevelSlider", skor.transform);
        oyun.LevelSlider = level.AddComponent<Slider>();
        oyun.LevelSliderRenk = Obje("LevelSliderFill", level.transform).AddComponent<Image>();
        oyun.Joker_Hak_Image = Obje("JokerHak_Image", skor.transform).AddComponent<Image>();
        oyun.Kart_Hak_Image = Obje("KartHak_Image", skor.transform).AddComponent<Image>();
        // MasaPanel starts empty. Program reads its children as board slots, each holding at most
        // one card as its first child.
        Boyut(Panel("MasaPanel", o), Tur.MasaPanel);
        // Both board buttons call the board script before the panels swap.
        Dugme("OP_Menu", o, "Menu", oyun.AnaMenuButon, Goster(OyunPanel, false), Goster(MenuPanel, true));
        Dugme("OP_Ayarlar", o, "Settings", oyun.SettingsMenuButon, Goster(OyunPanel, false), Goster(SettingsPanel, true));
        oyun.LoadingPanel = LoadingPanel;
        oyun.LevelPanel = LevelPanel;
        oyun.MenuPanel = MenuPanel;
        oyun.GameOverPanel = GameOverPanel;
        oyun.Kart_Slot_Prefab = slot;
        oyun.Kart_Prefab = kart;
        oyun.ad = ad;

        // Level panel.
        LevelPanel.AddComponent<LevelPanelScript>();
        Yazi("LEP_Text", LevelPanel.transform, "Level up! New start card:");
        Kart("LEP_Kart", LevelPanel.transform);

        // Game over.
        GameOverPanelScript bitti = GameOverPanel.AddComponent<GameOverPanelScript>();
        Transform g = GameOverPanel.transform;
        Yazi("GOP_Text_1", g, "Game over");
        Yazi("GOP_Text_4", g);
        Kart("GOP_Kart", g);
        // The video button and its caption start hidden.
        Dugme("GOP_AdButon", g, "Watch a video", bitti.KartDegistirButonClick).SetActive(false);
        Yazi("GOP_TextAd", g, "Swap two cards and play on").gameObject.SetActive(false);
        Dugme("GOP_YeniOyun", g, "New game", bitti.NewGameButon);
        Dugme("GOP_AnaMenu", g, "Main menu", bitti.AnaMenuButon);
        bitti.MenuPanel = MenuPanel;
        bitti.OyunPanel = OyunPanel;
        bitti.ad = ad;

        // Settings.
        SettingsPanelScript ayar = SettingsPanel.AddComponent<SettingsPanelScript>();
        Transform s = SettingsPanel.transform;
        Yazi("SP_ToplamPuanDegerText", s);
        Yazi("SP_HarcananPuanDegerText", s);
        Yazi("SP_KalanPuanDegerText", s);
        Transform jp = Panel("SP_JokerCardPanel", s).transform;
        Yazi("SP_JokerDegerTxt", jp);
        Yazi("SP_JokerBedelTxt", jp);
        Yazi("SP_JokerIhtiyacTxt", jp);
        // This button has no label, only an image child. The same image name is used again under
        // the different-card panel, so the two differ only by parent.
        Obje("SP_JSB_Image", Dugme("SP_JokerSansButton", jp, null, ayar.JokerAlButonTiklandi).transform).AddComponent<Image>();
        Dugme("SP_JokerSansAdButon", jp, "Watch a video: joker +5", ayar.JokerHakkazan).SetActive(false);
        Transform fp = Panel("SP_FarkliKartPanel", s).transform;
        // Seven cards, with i from -2 to 4, sit 260 apart at x -520 … 1040. Their names carry the
        // signed index, such as SP_FK_Kart_-2.
        for (int i = -2; i <= 4; i++) Kart("SP_FK_Kart_" + i, fp, 0, i * 260, 0);
        Yazi("SP_FK_DegerText", Panel("SP_FK_Image", fp).transform);
        Yazi("SP_FarkliBedelTxt", fp);
        Yazi("SP_FarkliIhtiyacTxt", fp);
        Obje("SP_JSB_Image", Dugme("SP_FarkliKartButton", fp, null, ayar.FarkliKartButonTiklandi).transform).AddComponent<Image>();
        Dugme("SP_FarkliKartAdButon", fp, "Watch a video: different card +1", ayar.KartHakkazan).SetActive(false);
        // Both ways out call SettingstenCikis before switching. Resume leads to the board and Back
        // to the menu, and resume is handed over as ResumeGameButton.
        GameObject ayarDevam = Dugme("SP_Devam", s, "Devam_Et:", ayar.SettingstenCikis, Goster(SettingsPanel, false), Goster(OyunPanel, true));
        Dugme("SP_Geri", s, "Back", ayar.SettingstenCikis, Goster(SettingsPanel, false), Goster(MenuPanel, true));
        ayar.ResumeGameButton = ayarDevam;
        ayar.MenuPanel = MenuPanel;
        ayar.LoadingPanel = LoadingPanel;
        ayar.ad = ad;

        // Ranking.
        RankingPanelScript sira = RankingPanel.AddComponent<RankingPanelScript>();
        Transform r = RankingPanel.transform;
        // Both connection panels start hidden, and the ranking script gets both.
        GameObject varPanel = Panel("BaglantiVarPanel", r, false);
        Yazi("RP_BV_ToplamOyuncuTxt", Panel("RP_BV_ToplamOyuncuPanel", varPanel.transform).transform);
        Transform tp = Panel("RP_BV_ToplamPuanPanel", varPanel.transform).transform;
        foreach (string n in new[] { "RP_BV_ToplamPuanTxt", "RP_BV_ToplamPuanSiraTxt", "RP_BV_ToplamPuanBestPlayerPuan", "RP_BV_ToplamPuanOncekiText", "RP_BV_ToplamPuanSonrakiText" })
            Yazi(n, tp);
        // The two score panels hold texts with the same five names, so they can be told apart only
        // by their parent.
        foreach (string panel in new[] { "RP_BV_OyunPuanPanel", "RP_BV_MaxCardPanel" })
        {
            Transform p = Panel(panel, varPanel.transform).transform;
            foreach (string n in new[] { "RP_BV_OyunPuanTxt", "RP_BV_OyunPuanSiraTxt", "RP_BV_OyunPuanBestPlayerPuan", "RP_BV_OyunPuanOncekiText", "RP_BV_OyunPuanSonrakiText" })
                Yazi(n, p);
        }
        GameObject yok = Panel("BaglantiYokPanel", r, false);
        Yazi("RP_BY_Text", yok.transform, "No connection");
        Dugme("RP_Geri", r, "Back", sira.AnaMenuButon, Goster(RankingPanel, false), Goster(MenuPanel, true));
        sira.LoadingPanel = LoadingPanel;
        sira.BaglantiVarPanel = varPanel;
        sira.BaglantiYokPanel = yok;
        sira.MenuPanel = MenuPanel;

        // Help: two pages side by side.
        YardimMenuScript yardim = YardimPanel.AddComponent<YardimMenuScript>();
        yardim.MenuPanel = MenuPanel;
        // Page 1 sits at x 0, on screen. Page 2 sits at x 1395, its own width, to the right;
        // Program prints these x values.
        GameObject p1 = Panel("YP_Panel_1", YardimPanel.transform);
        Boyut(p1, Tur.Game_Object, 1395, 2000);
        // The finger image is 195x334 at (334, 240).
        Boyut(Panel("YP_P1_Parmak", p1.transform), Tur.Game_Object, 195, 334, 334, 240);
        for (int i = 1; i <= 9; i++)
        {
            // The nine cards form a 3x3 grid: the column (i-1)%3 gives x -280, 0 or 280, and the
            // row (i-1)/3 gives y 830, 430 or 30. Cards 1, 3, 7 and 9 get id 1000 and the rest id
            // 1. For example, i = 6 lands at (280, 430) with id 1. Every card gets jokermiktar 1,
            // so the 1000 cards print " x1".
            ObjeBoyut k = Kart("YP_P1_Kart_" + i, p1.transform, i % 2 == 1 && i != 5 ? 1000 : 1, -280 + (i - 1) % 3 * 280, 830 - (i - 1) / 3 * 400);
            k.jokermiktar = 1;
        }
        string[] p1Metin = { "Drag a card onto an equal neighbour", "Equal cards merge into the next card", "A joker raises the card it meets" };
        for (int i = 1; i <= 3; i++) Obje("YP_P1_Text_" + i, p1.transform).AddComponent<Text>().text = p1Metin[i - 1];
        GameObject p2 = Panel("YP_Panel_2", YardimPanel.transform);
        Boyut(p2, Tur.Game_Object, 1395, 2000, 1395);
        string[] kurallar = { "One card opens every second", "Cards earn points while they stay", "Points raise your level",
            "Buy jokers and different cards", "The game ends when no two neighbours match" };
        for (int i = 1; i <= 5; i++)
        {
            // Each rule text gets an image named after it plus "_Image".
            Obje("YP_P2_Text_" + i, p2.transform).AddComponent<Text>().text = kurallar[i - 1];
            Obje("YP_P2_Text_" + i + "_Image", p2.transform).AddComponent<Image>();
        }
        Dugme("YP_Geri", YardimPanel.transform, "Back", Goster(YardimPanel, false), Goster(MenuPanel, true));
        // The rule texts and their images start hidden; the help script lights them.
        foreach (Graphic t in new[] { p1.transform, p2.transform }.SelectMany(p => Enumerable.Range(0, p.childCount).Select(p.GetChild))
            .Where(t => t.name.Contains("_Text_")).Select(t => t.GetComponent<Graphic>()))
            t.color = new Color32(253, 253, 104, 0);
    }
}
