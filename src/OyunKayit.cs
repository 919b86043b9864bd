/*
 * Save-game storage: KayitliOyun holds every persisted field and maps to JSON through JsonUtility,
 * and OyunKayit loads it in Awake and writes it back as Kayit.json in the persistent data folder.
 * Loading falls back to the bundled Veriler/Kayit text when the file is missing, lacks a Zaman key
 * or fails to parse. It then compares the stored Kontrol with a value recomputed from the fields
 * and wipes progress when they differ. SaveGame refreshes Kontrol before writing, so every change
 * must be saved through it to pass the next load.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

[System.Serializable]
public class KayitliOyun
{
    public string User_Id;
    public string Kontrol;
    public string Kod;
    public string SeriNo;
    /// <summary>
    /// Slotlar, Joker_Katlar and Dusulen_Puanlar are indexed together, so the other two lists must
    /// be at least as long as Slotlar.
    /// </summary>
    public List<int> Slotlar;
    public List<int> Joker_Katlar;
    public List<int> Dusulen_Puanlar;
    public string Zaman;
    public string Toplam_Puan;
    public string Harcanan_Puan;
    public string Bir_Oyunda_En_Yuksek_Puan;
    public string Devam_Oyun_Puan;
    public int Gorulen_En_Yuksek_Kart;
    public int Baslangic_Kart;
    public int Joker;
    public int Farkli_Kart;
    public int Oyun_Tur;
    public int Kart_Yer_Degistir;
    public int Ad_Joker_al;
    public int Ad_FarkliKard;
    public int Toplam_KartSayi;
    public int Versiyon;
    public string Odul_Puan_Zaman;
    public int Odul_Puan_Kart;
    public string Ek_Tag_1;
    public string Ek_Tag_2;

    public static KayitliOyun CreateFromJSON(string jsonString)
    {
        return JsonUtility.FromJson<KayitliOyun>(jsonString);
    }
}

public class OyunKayit : MonoBehaviour
{
    public KayitliOyun kayit;

    public void DosyadanYukle()
    {
        string oyun;
        if (File.Exists(Application.persistentDataPath + "/Kayit.json"))
        {
            oyun = File.ReadAllText(Application.persistentDataPath + "/Kayit.json");
            // Text without "Zaman" counts as faulty and is replaced by the bundled default.
            if (KayitDataHataVar(oyun))
            {
                oyun = Resources.Load<TextAsset>("Veriler/Kayit").text;
            }
        }
        else
        {
            oyun = Resources.Load<TextAsset>("Veriler/Kayit").text;
        }
        try
        {
            kayit = KayitliOyun.CreateFromJSON(oyun);
        }
        catch
        {
            // If parsing throws, the bundled default is parsed instead.
            oyun = Resources.Load<TextAsset>("Veriler/Kayit").text;
            kayit = KayitliOyun.CreateFromJSON(oyun);
        }
        // This check also runs on the fallback, so a default whose Kontrol does not match is reset
        // as well.
        if(kayit.Kontrol != KeyString())
        {
            TumKayitSifirla();
        }
    }

    /// <summary>
    /// Joins the fields in a fixed order and passes the result to Encrypt.Sifreli. Kontrol itself
    /// is left out, so storing the result does not change it. Changing the order or the set of
    /// fields makes every existing save fail the check.
    /// </summary>
    string KeyString()
    {
        string _veriler = kayit.User_Id + kayit.Oyun_Tur + kayit.Ek_Tag_1 + kayit.Ek_Tag_2 + kayit.Odul_Puan_Zaman +
                          System.Convert.ToString(kayit.Odul_Puan_Kart) + System.Convert.ToString(kayit.Versiyon) + kayit.Kod +
                          kayit.Zaman + System.Convert.ToString(kayit.Toplam_KartSayi) + System.Convert.ToString(kayit.Ad_FarkliKard)
                          + System.Convert.ToString(kayit.Ad_Joker_al) + kayit.SeriNo + System.Convert.ToString(kayit.Kart_Yer_Degistir)
                          + kayit.Toplam_Puan + kayit.Harcanan_Puan + kayit.Bir_Oyunda_En_Yuksek_Puan + kayit.Devam_Oyun_Puan;
        _veriler += System.Convert.ToString(kayit.Gorulen_En_Yuksek_Kart) + System.Convert.ToString(kayit.Baslangic_Kart) + System.Convert.ToString(kayit.Joker)
                    + System.Convert.ToString(kayit.Farkli_Kart);
        for (int i = 0; i < kayit.Slotlar.Count; i++)
        {
            _veriler += System.Convert.ToString(kayit.Slotlar[i]) + System.Convert.ToString(kayit.Joker_Katlar[i]) + System.Convert.ToString(kayit.Dusulen_Puanlar[i]);


        }
        return Encrypt.Sifreli(_veriler);
    }

    bool KayitDataHataVar(string veri)
    {
        bool _hata = false;
        // Replacing each "Zaman" with the whole text makes it longer, so equal lengths mean no
        // "Zaman" occurs.
        if(veri.Length == veri.Replace("Zaman", veri).Length)
        {
            _hata = true;
        }
        return _hata;
    }

    public void TumKayitSifirla()
    {
        // Kontrol, Zaman and the Ek_Tag fields are not reset here; SaveGame recomputes Kontrol so
        // the reset save passes the next load.
        for (int i = 0; i < kayit.Slotlar.Count; i++)
        {
            kayit.Slotlar[i] = 0;
            kayit.Joker_Katlar[i] = 1;
            kayit.Dusulen_Puanlar[i] = 0;
        }
        kayit.User_Id = "0";
        kayit.Kod = string.Empty;
        kayit.SeriNo = string.Empty;
        kayit.Toplam_Puan = "0";
        kayit.Harcanan_Puan = "0";
        kayit.Bir_Oyunda_En_Yuksek_Puan = "0";
        kayit.Devam_Oyun_Puan = "0";
        kayit.Gorulen_En_Yuksek_Kart = 0;
        kayit.Baslangic_Kart = 1;
        kayit.Joker = 0;
        kayit.Farkli_Kart = 0;
        kayit.Oyun_Tur = 0;
        kayit.Kart_Yer_Degistir = 0;
        kayit.Ad_FarkliKard = 0;
        kayit.Ad_Joker_al = 0;
        kayit.Toplam_KartSayi = 60;
        kayit.Odul_Puan_Kart = 0;
        kayit.Odul_Puan_Zaman = "0";
        kayit.Versiyon = 0;

        SaveGame();
    }

    public void SaveGame()
    {
        kayit.Kontrol = KeyString();
        string json = JsonUtility.ToJson(kayit);
        string filePath = Application.persistentDataPath + "/Kayit.json";
        File.WriteAllText(filePath, json);
    }

    public void NewGame()
    {
        kayit.Kart_Yer_Degistir = 0;
        // For example, a running score of "1500" against a best of "1200" makes the best "1500".
        if(System.Convert.ToDouble(kayit.Devam_Oyun_Puan) > System.Convert.ToDouble(kayit.Bir_Oyunda_En_Yuksek_Puan))
        {
            kayit.Bir_Oyunda_En_Yuksek_Puan = kayit.Devam_Oyun_Puan;
        }
        for (int i = 0; i < kayit.Slotlar.Count; i++)
        {
            // The highest card seen is taken before the slots are cleared, because the board's
            // values are lost after that.
            if (kayit.Gorulen_En_Yuksek_Kart < kayit.Slotlar[i])
            {
                kayit.Gorulen_En_Yuksek_Kart = kayit.Slotlar[i];
            }
        }
        for (int i = 0; i < kayit.Slotlar.Count; i++)
        {
            kayit.Slotlar[i] = 0;
            kayit.Joker_Katlar[i] = 1;
            kayit.Dusulen_Puanlar[i] = 0;
            
        }
        kayit.Oyun_Tur = 0;
        kayit.Devam_Oyun_Puan = "0";
        SaveGame();
    }

    void Awake()
    {
        // Done in Awake, so kayit is filled before the other scripts' Start methods find this
        // object.
        DosyadanYukle();
    }
}
