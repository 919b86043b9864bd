/*
 * Sends the player's records to a score server and keeps the leaderboard figures it returns in
 * public string fields. Start looks up the OyunKayit save object, and WebDegerleriYukle then runs
 * WebKontak. WebKontak waits for a reachability check, raises the saved records, and sends them
 * with two check values made by Encrypt.Sifreli. It accepts a reply only if a value built from the
 * reply's own fields matches the one the reply carries. An accepted reply also saves the player's
 * id, code and serial; a failed check or a rejected reply sets every figure to "0".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;

public class WebKontrol : MonoBehaviour
{
    OyunKayit Oyun;
    bool BaglantiVar;
    /// <summary>
    /// Set once SayfaYukle has found the save object, which WebKontak reads through Oyun.kayit.
    /// </summary>
    bool AnaOgelerYuklendi;

    /// <summary>
    /// Copied as text from the reply key of the same name (e.g. MAX_PUAN_SIRA: fills
    /// Max_Puan_Sira), or set to "0" by BaglantiHatasi.
    /// </summary>
    public string Max_Puan_Sira;
    public string Max_Puan_Birinci;
    public string Max_Puan_Ustteki;
    public string Max_Puan_Alttaki;

    public string Max_Card_Sira;
    public string Max_Card_Birinci;
    public string Max_Card_Ustteki;
    public string Max_Card_Alttaki;

    public string Max_Game_Puan_Sira;
    public string Max_Game_Puan_Birinci;
    public string Max_Game_Puan_Ustteki;
    public string Max_Game_Puan_Alttaki;

    public string Toplam_Oyuncu;

    /// <summary>
    /// Cleared before each request and filled only from an accepted reply; BaglantiHatasi leaves
    /// them alone, and a failed reachability check keeps their earlier values.
    /// </summary>
    public string Reklam_Img;
    public string Reklam_Link;

    void Start()
    {
        AnaOgelerYuklendi = false;
        StartCoroutine(SayfaYukle());
    }

    /// <summary>
    /// A call made before the save object has been found only starts the lookup and sends nothing,
    /// so the caller has to call again later to get figures.
    /// </summary>
    public void WebDegerleriYukle()
    {
        if (AnaOgelerYuklendi)
        {
            StartCoroutine(WebKontak());
        }
        else
            StartCoroutine(SayfaYukle());

    }

    void BaglantiHatasi()
    {
        Max_Puan_Sira = "0";
        Max_Puan_Birinci = "0";
        Max_Puan_Ustteki = "0";
        Max_Puan_Alttaki = "0";
        Max_Card_Sira = "0";
        Max_Card_Birinci = "0";
        Max_Card_Ustteki = "0";
        Max_Card_Alttaki = "0";
        Max_Game_Puan_Sira = "0";
        Max_Game_Puan_Birinci = "0";
        Max_Game_Puan_Ustteki = "0";
        Max_Game_Puan_Alttaki = "0";
        Toplam_Oyuncu = "0";
    }

    IEnumerator SayfaYukle()
    {
        Oyun = FindObjectOfType<OyunKayit>();
        yield return Oyun;
        AnaOgelerYuklendi = true;

    }

    IEnumerator WebKontak()
    {
        BaglantiVar = false;
        StartCoroutine(Baglantikontrol());
        // Resumes only after a reachability check has finished; BaglantiVar is cleared first so an
        // earlier success cannot carry over.
        yield return Baglantikontrol();

        if (BaglantiVar)
        {
            
            PuanlarıAyarla();
            string Id_ = Oyun.kayit.User_Id;
            string Kod_ = KodOlustur();
            // A stored code and serial take precedence, so freshly generated ones are used only
            // until an accepted reply saves them.
            if (Oyun.kayit.Kod.Length > 0)
                Kod_ = Oyun.kayit.Kod;
            string Seri_No_ = SeriNo();
            if (Oyun.kayit.SeriNo.Length > 0)
                Seri_No_ = Oyun.kayit.SeriNo;
            string Serial_ = Encrypt.Sifreli(Kod_ + Seri_No_);
            string Max_Puan_ = Oyun.kayit.Toplam_Puan;
            string Max_Card_ = Convert.ToString(Oyun.kayit.Gorulen_En_Yuksek_Kart);
            string Max_Game_Puan_ = Oyun.kayit.Bir_Oyunda_En_Yuksek_Puan;
            // Zaman is parsed as a number and floored, e.g. "125.8" is sent as "125".
            string Zaman_ = Convert.ToString(Math.Floor(Convert.ToDouble(Oyun.kayit.Zaman)));
            string Kontrol_ = Encrypt.Sifreli(Id_ + Kod_ + Seri_No_ + Serial_ + Max_Puan_ + Max_Card_ + Max_Game_Puan_ + Zaman_);
            Reklam_Img = string.Empty;
            Reklam_Link = string.Empty;

            string url = "http://www.skortablosu.example/Data.aspx?" + "KayitTur=1" + "&id=" + Id_ + "&Kod=" + Kod_ + "&SeriNo=" + Seri_No_ + "&Serial=" + Serial_ + "&Max_Puan=" + Max_Puan_ + "&Max_Card=" + Max_Card_ + "&Max_Game_Puan=" + Max_Game_Puan_ + "&Zaman=" + Zaman_ + "&Kontrol=" + Kontrol_;

            var www = new WWW(url);
            yield return www;
            if (www.text.Length > 0)
            {
                if (Fonksiyonlar.WebTextDegerBul(www.text, "TAMAMLANDI:") == "OK")
                {
                    Id_ = Fonksiyonlar.WebTextDegerBul(www.text, "ID:");

                    // Joins the status, the id and the thirteen leaderboard values in this order,
                    // and requires the SIFRE: value to start with their Encrypt.Sifreli result;
                    // the REKLAM_ keys are left out.
                    string Sifre = Fonksiyonlar.WebTextDegerBul(www.text, "TAMAMLANDI:") + Fonksiyonlar.WebTextDegerBul(www.text, "ID:") +
                        Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_SIRA:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_BIRINCI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_USTTEKI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_ALTTAKI:") +
                        Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_SIRA:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_BIRINCI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_USTTEKI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_ALTTAKI:") +
                        Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_SIRA:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_BIRINCI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_USTTEKI:") + Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_ALTTAKI:") +
                        Fonksiyonlar.WebTextDegerBul(www.text, "TOPLAM_OYUNCU:");
                    string Sifre_ = Encrypt.Sifreli(Sifre);

                    if (Fonksiyonlar.WebTextDegerBul(www.text, "SIFRE:").StartsWith(Sifre_, StringComparison.Ordinal))
                    {
                        Oyun.kayit.User_Id = Id_;
                        Oyun.kayit.Kod = Kod_;
                        Oyun.kayit.SeriNo = Seri_No_;
                        Oyun.SaveGame();

                        Max_Puan_Sira = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_SIRA:");
                        Max_Puan_Birinci = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_BIRINCI:");
                        Max_Puan_Ustteki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_USTTEKI:");
                        Max_Puan_Alttaki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_PUAN_ALTTAKI:");

                        Max_Card_Sira = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_SIRA:");
                        Max_Card_Birinci = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_BIRINCI:");
                        Max_Card_Ustteki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_USTTEKI:");
                        Max_Card_Alttaki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_CARD_ALTTAKI:");

                        Max_Game_Puan_Sira = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_SIRA:");
                        Max_Game_Puan_Birinci = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_BIRINCI:");
                        Max_Game_Puan_Ustteki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_USTTEKI:");
                        Max_Game_Puan_Alttaki = Fonksiyonlar.WebTextDegerBul(www.text, "MAX_GAME_PUAN_ALTTAKI:");

                        Toplam_Oyuncu = Fonksiyonlar.WebTextDegerBul(www.text, "TOPLAM_OYUNCU:");

                        Reklam_Img = Fonksiyonlar.WebTextDegerBul(www.text, "REKLAM_IMG:");
                        Reklam_Link = Fonksiyonlar.WebTextDegerBul(www.text, "REKLAM_LINK:");
                    }                    
                    else BaglantiHatasi();
                }                
                else BaglantiHatasi();
            }
            else BaglantiHatasi();
        }
        else BaglantiHatasi();

    }

    /// <summary>
    /// Keeps the records from falling behind the current game. The best single-game score takes the
    /// running game's score if that is higher. The highest card seen takes the largest of the 16
    /// slot values below 1000, e.g. slots 7, 1000, 9 with a record of 8 give 9.
    /// </summary>
    void PuanlarıAyarla()
    {
        // bir oyunda ulaşılan en yüksek puanın tutuldugu yer düşmeyebilir
        if (Convert.ToDouble(Oyun.kayit.Bir_Oyunda_En_Yuksek_Puan) < Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan))
        {
            Oyun.kayit.Bir_Oyunda_En_Yuksek_Puan = Oyun.kayit.Devam_Oyun_Puan;
        }

        // oyunda ulaşılan en yüksek sayı tutulur bu da düşebilir 
        for (int i = 0; i < 16; i++)
        {
            if (Oyun.kayit.Slotlar[i] > Oyun.kayit.Gorulen_En_Yuksek_Kart)
            {
                if (Oyun.kayit.Slotlar[i] < 1000)
                {
                    Oyun.kayit.Gorulen_En_Yuksek_Kart = Oyun.kayit.Slotlar[i];
                }
            }
        }

    }

    /// <summary>
    /// The server counts as reachable only when the reply contains "OK" somewhere; an empty or
    /// different reply leaves BaglantiVar false.
    /// </summary>
    IEnumerator Baglantikontrol()
    {
        string url = "http://www.skortablosu.example/Data.aspx?" + "KayitTur=0";
        var www = new WWW(url);
        yield return www;
        if (www.text.Length > 0)
        {
            if (www.text.Contains("OK"))
            {
                BaglantiVar = true;
            }
        }
    }

    /// <summary>
    /// Maps a random 32-bit value to an eight-digit number from 10000000 to 99999998, e.g. 90000000
    /// % 89999999 is 1, giving 10000001.
    /// </summary>
    static string KodOlustur()
    {
        byte[] rastgele = new byte[4];
        using (var rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(rastgele);
        }
        return Convert.ToString(10000000 + (int)(BitConverter.ToUInt32(rastgele, 0) % 89999999u));
    }

    /// <summary>
    /// Keeps eight characters of the device identifier, starting at index 1, when it is longer than
    /// eight. An empty identifier is replaced by a random eight-digit number, and Random.Range
    /// excludes the upper bound.
    /// </summary>
    static string SeriNo()
    {
        string serino = SystemInfo.deviceUniqueIdentifier;
        if (serino.Length > 8)
        {
            serino = serino.Substring(1, 8);
        }
        if (serino.Length == 0)
        {
            serino = Convert.ToString(UnityEngine.Random.Range(10000000, 99999999));
        }

        return serino;
    }
}
