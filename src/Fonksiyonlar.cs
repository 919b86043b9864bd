/*
 * Sizes and places the game's UI objects from the screen size, fills card views from card data and
 * the saved game, and provides slot-grid, colour, card-draw and reply-parsing helpers. Every
 * layout branch of ObjeBoyutlandirYerlestir starts from Toplam_Net_Genislik, a width derived from
 * the screen height and capped at the screen width. Most sizes and offsets are design units scaled
 * by that width divided by 1395. Card views and slots read the scene's KartData and OyunKayit
 * objects and decode card colours through Renk. All members are static and keep no state between
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Fonksiyonlar
{
    /// <summary>
    /// Chooses the Text_Box font: DildenBagimsiz always loads the HOBOSTD font, while DileUygun
    /// loads the RussoOne font unless the language lookup returns the value tested at the end of
    /// the Text_Box branch.
    /// </summary>
    public enum FontTurler { DildenBagimsiz, DileUygun }
    /// <summary>
    /// Only MasaKarti is tested. Any other value takes the panel-card path, which never shows the
    /// point text and reads the joker count from the jokermiktar argument instead of the saved
    /// game.
    /// </summary>
    public enum KartTurler { MasaKarti, PanelKarti }
    /// <summary>
    /// Selects which layout branch ObjeBoyutlandirYerlestir runs; each value has exactly one
    /// branch.
    /// </summary>
    public enum ObjeTurler { SkorPanel, MasaPanel, Kartslot, Kartgorunum, Text_Box, Game_Object }


    /// <summary>
    /// TercumeEt makes a Text_Box treat its content as a key looked up through DilAyar; TercumeEtme
    /// writes the content as given.
    /// </summary>
    public enum Tercume { TercumeEt, TercumeEtme }

    /// <summary>
    /// Derives the layout width from the screen height with a linear formula, then caps it at the
    /// screen width. Example: a 1080 by 1920 screen gives (3.0804 * 1920 - 616.08) / 5.21 ≈ 1016.9,
    /// which rounds to 1017 and is kept because it is below 1080.
    /// </summary>
    private static int Toplam_Net_Genislik()
    {
        int hesap = System.Convert.ToInt32((3.0804 * Screen.height - 616.08) / 5.21);
        if (hesap > Screen.width)
        {
            hesap = Screen.width;
        }
        return hesap;
    }

    /// <summary>
    /// Lays out one UI object for the chosen ObjeTur; each branch reads only the parameters it
    /// needs. Genislik, Yukseklik, Left_x, Top_y and Font_Buyukluk are design units scaled by net
    /// width / 1395, so a value of 1395 spans the whole net width. The object must already carry a
    /// RectTransform, plus an Image for card views and slots, an Outline for slots, or a Text for
    /// text boxes.
    /// </summary>
    public static void ObjeBoyutlandirYerlestir(GameObject Obje, ObjeTurler ObjeTur, RuntimeAnimatorController Anim, double Genislik = 0, double Yukseklik = 0, double Left_x = 0, double Top_y = 0, int Font_Buyukluk = 0, FontTurler FontTur = FontTurler.DileUygun, string Text_Icerik = "", int Slot_Id = 0, KartTurler KartTuru = KartTurler.MasaKarti, int KartDegerId = 0, Tercume cevir = Tercume.TercumeEtme, int jokermiktar = 0)
    {
        // Screen is read again on every call, so a resolution change takes effect the next time an
        // object is laid out.
        int ToplamNetGenislik = Toplam_Net_Genislik();
        RectTransform ReftransAl = Obje.GetComponent<RectTransform>();
        if (ObjeTur == ObjeTurler.SkorPanel)
        {
            // The score panel spans the net width, is width / 4.53 tall, and its centre sits half
            // its height below Screen.height / 2. Example: width 1017 gives height 225 and y = 960
            // - 112 = 848 on a 1920-high screen.
            ReftransAl.sizeDelta = new Vector2(ToplamNetGenislik, System.Convert.ToInt32(ToplamNetGenislik / 4.53));
            ReftransAl.localPosition = new Vector2(0, Screen.height / 2 - System.Convert.ToInt32(ToplamNetGenislik / 4.53 / 2));
        }
        else
        if (ObjeTur == ObjeTurler.MasaPanel)
        {
            // The table panel is width / 0.68 tall and stacked directly under the score panel. Its
            // y subtracts the full score-panel height and then half its own height, so the 4.53
            // divisor must match the score-panel branch or the panels overlap or leave a gap.
            ReftransAl.sizeDelta = new Vector2(ToplamNetGenislik, System.Convert.ToInt32(ToplamNetGenislik / 0.68));
            ReftransAl.localPosition = new Vector2(0,
                Screen.height / 2 - System.Convert.ToInt32(ToplamNetGenislik / 4.53) - System.Convert.ToInt32(ToplamNetGenislik / 0.68 / 2));
        }
        else
        if (ObjeTur == ObjeTurler.Game_Object)
        {
            // Generic objects take every size and position argument as design units, and the
            // results are rounded to whole pixels.
            ReftransAl.sizeDelta = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Genislik / 1395.0), System.Convert.ToInt32(ToplamNetGenislik * Yukseklik / 1395.0));
            ReftransAl.localPosition = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Left_x / 1395.0), System.Convert.ToInt32(ToplamNetGenislik * Top_y / 1395.0));
        }
        else
        if (ObjeTur == ObjeTurler.Kartgorunum)
        {
            // Card views are scaled the same way first, because every child below is sized from
            // this sizeDelta.
            ReftransAl.sizeDelta = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Genislik / 1395.0), System.Convert.ToInt32(ToplamNetGenislik * Yukseklik / 1395.0));
            ReftransAl.localPosition = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Left_x / 1395.0), System.Convert.ToInt32(ToplamNetGenislik * Top_y / 1395.0));
            // The scene must contain both objects; otherwise FindObjectOfType returns null and the
            // first use throws.
            KartData Kartverim = Object.FindObjectOfType<KartData>();
            OyunKayit ObjOyunKayit = Object.FindObjectOfType<OyunKayit>();
            RectTransform rt;
            // Border sizes scale with card height against a 488-unit design height. For a card 355
            // pixels tall, the outline offset is 2 and the picture's bottom margin is 11.
            int Kenarlık = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 3f / 488f));
            int KenarDeger = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 15f / 488f));

            // The card background takes the colour of the requested id at full alpha. This lookup
            // runs for every id, including 0 and 1000.
            Obje.GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(KartDegerId).Renk, 255);
            // The presence of the picture child decides whether the children are only re-laid out
            // or built from scratch. The first path assumes that all six named children exist once
            // this one does.
            if (Obje.transform.Find("Kart_Resim_Image") != null)
            {
                rt = Obje.transform.Find("Kart_Resim_Image").GetComponent<RectTransform>();
                // The picture is a square 85% of the card width, bottom-aligned above the
                // KenarDeger margin. Example: a 239 by 355 card gives a 203-pixel square at y =
                // -177.5 + 101 + 11 = -65.5.
                rt.sizeDelta = new Vector2(System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)), System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)));
                rt.localPosition = new Vector2(0, -ReftransAl.sizeDelta.y / 2f + System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)) / 2 + KenarDeger);

                // The frame covers the whole card.
                rt = Obje.transform.Find("Kart_Cerceve_Image").GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, ReftransAl.sizeDelta.y);
                rt.localPosition = new Vector2(0, 0);

                rt = Obje.transform.Find("Kart_Deger_Text").GetComponent<RectTransform>();
                // The value text fills the top 170/488 of the card height with a font 110/488 of
                // that height.
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, (ReftransAl.sizeDelta.y * 170f / 488f));
                rt.localPosition = new Vector2(0, ReftransAl.sizeDelta.y / 2f - (ReftransAl.sizeDelta.y * 170f / 488f) / 2f);
                Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 110f / 488f));
                // Only the outline distance is refreshed here; the outline colour and the other
                // text settings were fixed when the child was created.
                Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().GetComponent<Outline>().effectDistance = new Vector2(Kenarlık, -1 * Kenarlık);

                rt = Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, (ReftransAl.sizeDelta.y * 100f / 488f));
                // The point text sits half the card width below the centre, so its position
                // follows the card width while its size follows the height.
                rt.localPosition = new Vector2(0, -ReftransAl.sizeDelta.x / 2f);

                Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 70f / 488f));

                rt = Obje.transform.Find("Joker_Zemin_Image").GetComponent<RectTransform>();
                // The joker badge and its count text share one square, 150/488 of the card height,
                // in the bottom-right corner.
                rt.sizeDelta = new Vector2((ReftransAl.sizeDelta.y * 150f / 488f), (ReftransAl.sizeDelta.y * 150f / 488f));
                rt.localPosition = new Vector2(ReftransAl.sizeDelta.x / 2f - (ReftransAl.sizeDelta.y * 150f / 488f) / 2f,
                    -ReftransAl.sizeDelta.y / 2f + (ReftransAl.sizeDelta.y * 150f / 488f) / 2f);

                rt = Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2((ReftransAl.sizeDelta.y * 150f / 488f), (ReftransAl.sizeDelta.y * 150f / 488f));
                rt.localPosition = new Vector2(ReftransAl.sizeDelta.x / 2f - (ReftransAl.sizeDelta.y * 150f / 488f) / 2f,
                    -ReftransAl.sizeDelta.y / 2f + (ReftransAl.sizeDelta.y * 150f / 488f) / 2f);
                Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 90f / 488f));
            }
            else
            {

                // Children are created in a fixed order, and Unity draws later siblings on top, so
                // the frame covers the picture and the count text covers the joker badge. Passing
                // false to SetParent makes the localPosition values below relative to the card.
                GameObject yeniresim = new GameObject("Kart_Resim_Image");
                Image imgresim = yeniresim.AddComponent<Image>();
                imgresim.transform.SetParent(Obje.transform, false);
                rt = imgresim.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)), System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)));
                rt.localPosition = new Vector2(0, -ReftransAl.sizeDelta.y / 2f + System.Convert.ToInt32((ReftransAl.sizeDelta.x * 0.85)) / 2 + KenarDeger);

                yeniresim = new GameObject("Kart_Cerceve_Image");
                Image imgCerceve = yeniresim.AddComponent<Image>();
                imgCerceve.transform.SetParent(Obje.transform, false);
                rt = imgCerceve.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, ReftransAl.sizeDelta.y);
                rt.localPosition = new Vector2(0, 0);
                // The frame sprite is loaded from Resources only at creation; the re-layout path
                // keeps whatever sprite is already set.
                imgCerceve.sprite = Resources.Load<Sprite>("DigerSprite/kartkenar");


                yeniresim = new GameObject("Kart_Deger_Text");
                Text Txt = yeniresim.AddComponent<Text>();
                Txt.transform.SetParent(Obje.transform, false);
                rt = Txt.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, (ReftransAl.sizeDelta.y * 170f / 488f));
                rt.localPosition = new Vector2(0, ReftransAl.sizeDelta.y / 2f - (ReftransAl.sizeDelta.y * 170f / 488f) / 2f);
                Txt.font = Resources.Load<Font>("Fonts/HOBOSTD");
                Txt.fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 110f / 488f));
                Txt.lineSpacing = 1000f;
                Txt.alignment = TextAnchor.MiddleCenter;
                Txt.color = new Color(255f / 255f, 255f / 255f, 30f / 255f, 255f / 255f);
                // The re-layout path updates only this outline's distance, so the outline must
                // stay on the Kart_Deger_Text object.
                Outline sht = Txt.gameObject.AddComponent<Outline>();
                sht.useGraphicAlpha = false;
                sht.effectColor = new Color(0f, 0f, 0f, 255f / 255f);
                sht.effectDistance = new Vector2(Kenarlık, -1 * Kenarlık);


                yeniresim = new GameObject("Kart_Oyun_Puan_Text");
                Text Txt2 = yeniresim.AddComponent<Text>();
                Txt2.transform.SetParent(Obje.transform, false);
                rt = Txt2.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2(ReftransAl.sizeDelta.x, (ReftransAl.sizeDelta.y * 100f / 488f));
                rt.localPosition = new Vector2(0, -ReftransAl.sizeDelta.x / 2f);
                Txt2.font = Resources.Load<Font>("Fonts/HOBOSTD");
                Txt2.fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 70f / 488f));
                Txt2.lineSpacing = 1000f;
                Txt2.alignment = TextAnchor.MiddleCenter;
                Txt2.color = new Color(255f, 255f, 255f, 255f);
                sht = Txt2.gameObject.AddComponent<Outline>();
                sht.useGraphicAlpha = false;
                sht.effectColor = new Color(0f, 0f, 0f, 255f / 255f);
                sht.effectDistance = new Vector2(1, -1);

                // The animator controller is attached only when the children are first built, so
                // later calls on an existing card ignore the Anim argument.
                Txt2.gameObject.AddComponent<Animator>().runtimeAnimatorController = Anim;

                yeniresim = new GameObject("Joker_Zemin_Image");
                Image imgJoker = yeniresim.AddComponent<Image>();
                imgJoker.transform.SetParent(Obje.transform, false);
                rt = imgJoker.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2((ReftransAl.sizeDelta.y * 150f / 488f), (ReftransAl.sizeDelta.y * 150f / 488f));
                rt.localPosition = new Vector2(ReftransAl.sizeDelta.x / 2f - (ReftransAl.sizeDelta.y * 150f / 488f) / 2f,
                    -ReftransAl.sizeDelta.y / 2f + (ReftransAl.sizeDelta.y * 150f / 488f) / 2f);
                // The badge sprite is set once, and its visibility is later controlled only
                // through the alpha of its colour.
                imgJoker.sprite = Resources.Load<Sprite>("DigerSprite/jokermiktar");

                yeniresim = new GameObject("Kart_Joker_Miktar_Text");
                Text Txt3 = yeniresim.AddComponent<Text>();
                Txt3.transform.SetParent(Obje.transform, false);
                rt = Txt3.GetComponent<RectTransform>();
                rt.sizeDelta = new Vector2((ReftransAl.sizeDelta.y * 150f / 488f), (ReftransAl.sizeDelta.y * 150f / 488f));
                rt.localPosition = new Vector2(ReftransAl.sizeDelta.x / 2f - (ReftransAl.sizeDelta.y * 150f / 488f) / 2f,
                    -ReftransAl.sizeDelta.y / 2f + (ReftransAl.sizeDelta.y * 150f / 488f) / 2f);
                Txt3.font = Resources.Load<Font>("Fonts/HOBOSTD");
                Txt3.fontSize = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 90f / 488f));
                Txt3.lineSpacing = 1000f;
                Txt3.alignment = TextAnchor.MiddleCenter;
                Txt3.color = new Color(1f, 1f, 1f, 1f);
            }


            // Card content depends on KartDegerId: 1 to 999 is a regular card, 0 an empty slot and
            // 1000 a joker. Any other id leaves the children's content unchanged. Alpha 0 from
            // Renk hides an image without disabling it.
            if (KartTuru == KartTurler.MasaKarti)
            {
                if (KartDegerId > 0 && KartDegerId < 1000)
                {
                    Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/zemin_1");
                    Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                    Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().sprite = Kartverim.IDileKartBul(KartDegerId).Sprite;
                    Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = Kartverim.IDileKartBul(KartDegerId).SayisalDeger;
                    Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                    // Table cards show the card's Puan minus the points already deducted for this
                    // slot, using Slot_Id directly as the array index. Example: Puan "10" with 4
                    // deducted shows 6; with 10 deducted, the next step blanks the text.
                    Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text =
                    System.Convert.ToString(System.Convert.ToDouble(Kartverim.IDileKartBul(KartDegerId).Puan) - ObjOyunKayit.kayit.Dusulen_Puanlar[Slot_Id]);
                    if (System.Convert.ToDouble(Kartverim.IDileKartBul(KartDegerId).Puan) - ObjOyunKayit.kayit.Dusulen_Puanlar[Slot_Id] == 0)
                    {
                        Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                    }
                    Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = string.Empty;
                }
                else
                {
                    if (KartDegerId == 0)
                    {
                        // An empty slot swaps in the empty-card sprite and hides or clears every
                        // child.
                        Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("KartSprites/0");
                        Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                        Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                        Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = string.Empty;
                    }
                    else
                    {
                        if (KartDegerId == 1000)
                        {
                            Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/joker");
                            Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                            Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("KartSprites/jk");
                            Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = Kartverim.IDileKartBul(KartDegerId).SayisalDeger;
                            Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                            Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                            Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                            // A joker on the table shows the multiplier stored for this slot in
                            // Joker_Katlar, even when that value is zero.
                            Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = System.Convert.ToString(ObjOyunKayit.kayit.Joker_Katlar[Slot_Id]);
                        }
                    }
                }

            }
            else
            {
                // Panel cards leave the point text empty and do not read the saved game.
                if (KartDegerId > 0 && KartDegerId < 1000)
                {
                    Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/zemin_1");
                    Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                    Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().sprite = Kartverim.IDileKartBul(KartDegerId).Sprite;
                    Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = Kartverim.IDileKartBul(KartDegerId).SayisalDeger;
                    Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                    Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                    Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = string.Empty;
                }
                else
                {
                    if (KartDegerId == 0)
                    {
                        Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("KartSprites/0");
                        Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                        Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                        Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                        Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = string.Empty;
                    }
                    else
                    {
                        if (KartDegerId == 1000)
                        {

                            Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/joker");
                            Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                            Obje.transform.Find("Kart_Resim_Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("KartSprites/jk");
                            Obje.transform.Find("Kart_Deger_Text").GetComponent<Text>().text = Kartverim.IDileKartBul(KartDegerId).SayisalDeger;
                            Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                            // The joker badge and count appear only for a positive jokermiktar;
                            // zero or a negative value hides the badge and blanks the count.
                            if (jokermiktar > 0)
                            {
                                Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 255);
                            }
                            else
                            {
                                Obje.transform.Find("Joker_Zemin_Image").GetComponent<Image>().color = Renk(Kartverim.IDileKartBul(0).Renk, 0);
                            }
                            Obje.transform.Find("Kart_Oyun_Puan_Text").GetComponent<Text>().text = string.Empty;
                            if (jokermiktar > 0)
                            {
                                Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = System.Convert.ToString(jokermiktar);
                            }
                            else
                            {
                                Obje.transform.Find("Kart_Joker_Miktar_Text").GetComponent<Text>().text = string.Empty;
                            }

                        }
                    }
                }

            }



        }
        else
        if (ObjeTur == ObjeTurler.Kartslot)
        {
            // Slots form a four-column grid in design units: columns are 344 apart starting at
            // -516, and rows are 514 apart starting at 771 and running downward. Example: slot 6
            // is column 2, row 1, which gives (172, 257).
            int x = -516 + Slot_Id % 4 * 344;
            int y = 771 - Slot_Id / 4 * (771 - 257);

            // Integer arithmetic truncates here. With net width 1017, a slot is 239 by 355 pixels
            // and slot 6 sits at (125, 187).
            ReftransAl.sizeDelta = new Vector2((ToplamNetGenislik * 328) / 1395, (ToplamNetGenislik * 488) / 1395);
            ReftransAl.localPosition = new Vector2(ToplamNetGenislik * x / 1395, ToplamNetGenislik * y / 1395);
            Obje.GetComponent<Image>().sprite = Resources.Load<Sprite>("DigerSprite/zemin");


            KartData Kartverim = Object.FindObjectOfType<KartData>();
            OyunKayit ObjOyunKayit = Object.FindObjectOfType<OyunKayit>();

            Obje.GetComponent<Outline>().useGraphicAlpha = false;
            // The slot outline takes the colour of the card one below the saved starting card. Its
            // thickness is 6/488 of the slot height, which is 4 pixels for a 355-pixel slot.
            Obje.GetComponent<Outline>().effectColor = Renk(Kartverim.IDileKartBul(ObjOyunKayit.kayit.Baslangic_Kart - 1).Renk, 255);
            int Kenarlık = System.Convert.ToInt32((ReftransAl.sizeDelta.y * 6f / 488f));
            Obje.GetComponent<Outline>().effectDistance = new Vector2(Kenarlık, -1 * Kenarlık);

        }
        else
        if (ObjeTur == ObjeTurler.Text_Box)
        {
            // Sizes are rounded, but the font size uses integer division and truncates. Example:
            // Font_Buyukluk 60 at width 1017 gives 61020 / 1395 = 43.
            ReftransAl.sizeDelta = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Genislik / 1395), System.Convert.ToInt32(ToplamNetGenislik * Yukseklik / 1395));
            ReftransAl.localPosition = new Vector2(System.Convert.ToInt32(ToplamNetGenislik * Left_x / 1395), System.Convert.ToInt32(ToplamNetGenislik * Top_y / 1395));
            Obje.GetComponent<Text>().fontSize = ToplamNetGenislik * Font_Buyukluk / 1395;

            DilAyar ObjDilAyar = Object.FindObjectOfType<DilAyar>();

            // With translation on, an empty Text_Icerik leaves the current text untouched instead
            // of looking up an empty key. Without translation, the text is always replaced, even
            // by an empty string.
            if (cevir == Tercume.TercumeEt)
            {
                if (Text_Icerik.Length > 0)
                {
                    Obje.GetComponent<Text>().text = ObjDilAyar.TextDegerBul(Text_Icerik);
                }
            }
            else
            {
                Obje.GetComponent<Text>().text = Text_Icerik;
            }


            if (FontTur == FontTurler.DildenBagimsiz)
            {
                Obje.GetComponent<Text>().font = Resources.Load<Font>("Fonts/HOBOSTD");
            }
            else
            {
                // When the lookup for the "Dil_Id: " key returns the value tested here, the method
                // returns and the text keeps its current font. This is the last step, so no other
                // work is skipped.
                if (ObjDilAyar.TextDegerBul("Dil_Id: ") == "diğer diller")
                {
                    return;
                }
                Obje.GetComponent<Text>().font = Resources.Load<Font>("Fonts/RussoOne-Regular");
            }
        }


    }

    /// <summary>
    /// Returns the ids next to a slot on the 4 by 4 grid, numbered row by row from 0 to 15,
    /// diagonals included, in ascending order. Corners get 3 neighbours, edge slots 5 and the four
    /// inner slots 8. Example: slot 4 gives 0, 1, 5, 8, 9. An id outside 0 to 15 gives an empty
    /// list.
    /// </summary>
    public static List<int> KomsuSlotlar(int id)
    {
        List<int> Liste = new List<int>();
        if (id == 0)
        {
            Liste.Add(id + 1);
            Liste.Add(id + 4);
            Liste.Add(id + 5);
            return Liste;
        }
        if (id == 1 || id == 2)
        {
            Liste.Add(id - 1);
            Liste.Add(id + 1);
            Liste.Add(id + 3);
            Liste.Add(id + 4);
            Liste.Add(id + 5);
            return Liste;
        }
        if (id == 3)
        {
            Liste.Add(id - 1);
            Liste.Add(id + 3);
            Liste.Add(id + 4);
            return Liste;
        }

        // These are left-edge slots, so there are no -5 or +3 neighbours, which would wrap to the
        // previous row's right end.
        if (id == 4 || id == 8)
        {
            Liste.Add(id - 4);
            Liste.Add(id - 3);
            Liste.Add(id + 1);
            Liste.Add(id + 4);
            Liste.Add(id + 5);
            return Liste;
        }
        //Orta Alanlar
        if (id == 5 || id == 6 || id == 9 || id == 10)
        {
            Liste.Add(id - 5);
            Liste.Add(id - 4);
            Liste.Add(id - 3);
            Liste.Add(id - 1);
            Liste.Add(id + 1);
            Liste.Add(id + 3);
            Liste.Add(id + 4);
            Liste.Add(id + 5);
            return Liste;
        }
        // These are right-edge slots, so there are no -3 or +5 neighbours, which would wrap to the
        // next row's left end.
        if (id == 7 || id == 11)
        {
            Liste.Add(id - 5);
            Liste.Add(id - 4);
            Liste.Add(id - 1);
            Liste.Add(id + 3);
            Liste.Add(id + 4);
            return Liste;
        }
        if (id == 12)
        {
            Liste.Add(id - 4);
            Liste.Add(id - 3);
            Liste.Add(id + 1);
            return Liste;
        }
        if (id == 13 || id == 14)
        {
            Liste.Add(id - 5);
            Liste.Add(id - 4);
            Liste.Add(id - 3);
            Liste.Add(id - 1);
            Liste.Add(id + 1);
            return Liste;
        }
        if (id == 15)
        {
            Liste.Add(id - 5);
            Liste.Add(id - 4);
            Liste.Add(id - 1);
            return Liste;
        }
        return Liste;
    }

    /// <summary>
    /// Reads renkkodu as a decimal integer with red in the lowest byte, then green, then blue, so
    /// "65280" gives (0, 255, 0). The caller picks the alpha; the card code passes 0 to hide an
    /// image and 255 to show it. A non-numeric string makes Convert.ToInt32 throw FormatException.
    /// </summary>
    public static Color32 Renk(string renkkodu, byte alfa)
    {


        byte R = System.Convert.ToByte(System.Convert.ToInt32(renkkodu) % 256);
        byte G = System.Convert.ToByte(System.Convert.ToInt32(renkkodu) / 256 % 256);
        byte B = System.Convert.ToByte(System.Convert.ToInt32(renkkodu) / (256 * 256) % 256);



        return new Color32(R, G, B, alfa);
    }

    /// <summary>
    /// Picks the next card id from a starting id. It first rolls for a joker, then applies a shift
    /// of -2 to +4 around BaslangıcKart, then clamps the result to 1..toplamkartsayi. A joker
    /// returns 1000 directly and skips the clamp.
    /// </summary>
    public static int AcilacakKart(int BaslangıcKart, int JokerSansi, int FarkliKart, int toplamkartsayi)
    {
        int acilacakkart = BaslangıcKart;
        // Random.Range with int arguments excludes the upper bound, so this roll runs from 1 to
        // 999 and JokerSansi is a chance out of 999. A JokerSansi of 0 never gives a joker.
        int SansDeger = Random.Range(1, 1000);

        if (SansDeger <= JokerSansi)
        {
            acilacakkart = 1000;
            return acilacakkart;
        }

        // Six band widths on a 24-point scale depend on FarkliKart: x and y give -2 and -1, z and
        // t give +1 and +2, u and v give +3 and +4. For FarkliKart 0 to 12 the widths add up to
        // 24, and a higher FarkliKart moves weight from the downward shifts to the upward ones.
        int x = 6 - FarkliKart;
        if (x < 0)
        {
            x = 0;
        }

        int y = 12 - FarkliKart;
        if (y > 6)
        {
            y = 6;
        }

        int z = 6;

        int t = 6;

        int u = FarkliKart;
        if (u > 6)
        {
            u = 6;
        }

        int v = FarkliKart;
        if (v <= 6)
        {
            v = 0;
        }
        if (v > 6)
        {
            v = v - 6;
        }

        // A second roll from 1 to 99. Only 24 of its 99 values change the card; the other 75 keep
        // BaslangıcKart.
        SansDeger = Random.Range(1, 100);

        // The widths become cumulative upper bounds. Example FarkliKart 3: x=3, y=9, z=15, t=21,
        // u=24, v=24. So rolls 1-3 give -2, 4-9 give -1, 10-15 give +1, 16-21 give +2, 22-24 give
        // +3, and +4 never occurs.
        y = x + y;
        z = y + z;
        t = z + t;
        u = t + u;
        v = u + v;

        if (u > 24)
        {
            u = 0;
        }
        if (v > 24)
        {
            v = 0;
        }

        if (SansDeger <= 24)
        {

            if (SansDeger <= x)
            {
                acilacakkart = acilacakkart - 2;
            }

            if ((SansDeger > x) && (SansDeger <= y))
            {
                acilacakkart = acilacakkart - 1;
            }

            if ((SansDeger > y) && (SansDeger <= z))
            {
                acilacakkart = acilacakkart + 1;
            }

            if ((SansDeger > z) && (SansDeger <= t))
            {
                acilacakkart = acilacakkart + 2;
            }

            if ((SansDeger > t) && SansDeger <= u)
            {
                acilacakkart = acilacakkart + 3;
            }

            if ((SansDeger > u) && SansDeger <= v)
            {
                acilacakkart = acilacakkart + 4;
            }



        }
        // Low starting cards that would drop below 1 move upward instead. From 1, a -1 shift (0)
        // becomes 2 and a -2 shift (-1) becomes 3. From 2, a -2 shift (0) becomes 3.
        if (BaslangıcKart == 1)
        {
            if (acilacakkart == 0)
            {
                acilacakkart = 2;
            }

            if (acilacakkart == -1)
            {
                acilacakkart = 3;
            }
        }
        if (BaslangıcKart == 2)
        {
            if (acilacakkart == 0)
            {
                acilacakkart = 3;
            }
        }




        // Final clamp to 1..toplamkartsayi. For example, start 5 with a +4 shift and
        // toplamkartsayi 7 returns 7.
        if (acilacakkart < 1)
        {
            acilacakkart = 1;
        }

        if (acilacakkart > toplamkartsayi)
        {
            acilacakkart = toplamkartsayi;
        }


        return acilacakkart;
    }

    public static string WebTextDegerBul(string Veri, string index)
    {
        // The value runs from just after the first occurrence of index up to the next ';', or to
        // the end of the reply if there is no ';'. A reply without index has no value.
        int yer = Veri.IndexOf(index);
        if (yer < 0)
        {
            return string.Empty;
        }
        // Example: Veri "a=1;b=2" returns "2" with index "b=" and "1" with index "a=".
        string Metin = Veri.Substring(yer + index.Length);
        if (Metin.Contains(";"))
        {
            Metin = Metin.Remove(Metin.IndexOf(";"));
        }
        return Metin;
    }

}
