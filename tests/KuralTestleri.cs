using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Oyna;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class KuralTestleri
{
    static HashSet<int> Cek(int baslangic, int joker, int farkli, int toplam = 60) =>
        Enumerable.Range(0, 5000).Select(_ => Fonksiyonlar.AcilacakKart(baslangic, joker, farkli, toplam)).ToHashSet();

    [Fact]
    public void AcilacakKart_JokerRollBandsAndClamps()
    {
        Assert.Equal(new[] { 1000 }, Cek(10, 999, 0));
        Assert.Equal(new[] { 8, 9, 10, 11, 12 }, Cek(10, 0, 0).OrderBy(x => x));
        // Twelve steps close both downward bands and open +3 and +4.
        Assert.Equal(new[] { 10, 11, 12, 13, 14 }, Cek(10, 0, 12).OrderBy(x => x));
        // From card 1, the downward results map up to 2 and 3.
        Assert.Equal(new[] { 1, 2, 3 }, Cek(1, 0, 0).OrderBy(x => x));
        Assert.Equal(60, Cek(60, 0, 12).Max());
    }

    [Fact]
    public void Neighbours_AreTheEightAroundACellWithoutWrapping()
    {
        for (int i = 0; i < 16; i++)
        {
            IEnumerable<int> beklenen = Enumerable.Range(0, 16).Where(j => j != i && Math.Abs(j / 4 - i / 4) <= 1 && Math.Abs(j % 4 - i % 4) <= 1);
            Assert.Equal(beklenen, Fonksiyonlar.KomsuSlotlar(i).OrderBy(x => x));
        }
        Assert.Empty(Fonksiyonlar.KomsuSlotlar(16));
    }

    [Fact]
    public void WebTextDegerBul_ReadsUpToTheSemicolonOrTheEnd()
    {
        Assert.Equal("7", Fonksiyonlar.WebTextDegerBul("A:1;ID:7;B:2", "ID:"));
        Assert.Equal("2", Fonksiyonlar.WebTextDegerBul("A:1;ID:7;B:2", "B:"));
    }

    [Fact]
    public void Merge_RefusedDropsShakeTheBoardAndClampAtTheLastCard()
    {
        Sahne s = Baslat();
        OyunPanelScript oyun = Tahta(s);
        KayitliOyun k = s.Kayit.kayit;
        int[] tahta = { 1, 2, 1, 1000, 9, 12, 12, 1000, 0, 10, 11, 13, 14, 15, 16, 17 };
        Diz(s, tahta);
        k.Joker_Katlar[7] = 2;
        k.Toplam_KartSayi = 12;
        int hata = 0;
        foreach (string surukle in new[] { "drag 0 2", "drag 0 1", "drag 0 0", "drag 8 9", "drag 3 7" })
        {
            Yap(s, surukle);
            Assert.Equal(++hata, Log("PlayOneShot: error"));
            Assert.NotEqual(0f, s.OyunPanel.transform.localPosition.x);
            Yap(s, "wait 0.3");
            Assert.Equal(0f, s.OyunPanel.transform.localPosition.x);
            Assert.Equal(tahta.Skip(9), k.Slotlar.Skip(9));
            Assert.Equal(tahta.Take(8), k.Slotlar.Take(8));
        }
        Assert.Same(oyun.kartslot[3].transform, oyun.kartlar[3].transform.parent);
        Yap(s, "drag 5 6");
        Assert.Equal(12, k.Slotlar[6]);
        Assert.Equal(0, k.Slotlar[5]);
    }

    [Fact]
    public void GameOver_NotWhileAJokerOrAnEqualDiagonalIsOnTheBoard()
    {
        Sahne s = Baslat();
        Tahta(s);
        int[] joker = (int[])Kilitli.Clone();
        joker[9] = 1000;
        int[] kosegen = (int[])Kilitli.Clone();
        kosegen[5] = 1;
        foreach (int[] tahta in new[] { joker, kosegen })
        {
            Diz(s, tahta);
            Yap(s, "wait 1.1");
            Assert.Equal(0, s.Kayit.kayit.Oyun_Tur);
            Assert.False(s.GameOverPanel.activeSelf);
        }
    }

    [Fact]
    public void Save_FallsBackWithoutZamanAndResetsOnABadKontrol()
    {
        string klasor = Klasor();
        string dosya = Path.Combine(klasor, "Kayit.json");
        Sahne s = Baslat(klasor);
        s.Kayit.kayit.Toplam_Puan = "999";
        s.Kayit.SaveGame();
        string iyi = File.ReadAllText(dosya);

        Assert.Equal("999", Baslat(klasor).Kayit.kayit.Toplam_Puan);

        // Without "Zaman" the bundled default is read and the file is left as it was.
        string zamansiz = iyi.Replace("Zaman", "Saat");
        File.WriteAllText(dosya, zamansiz);
        Assert.Equal("0", Baslat(klasor).Kayit.kayit.Toplam_Puan);
        Assert.Equal(zamansiz, File.ReadAllText(dosya));

        // A changed value no longer matches Kontrol: everything is reset and saved.
        File.WriteAllText(dosya, iyi.Replace("\"999\"", "\"9999\""));
        s = Baslat(klasor);
        Assert.Equal("0", s.Kayit.kayit.Toplam_Puan);
        Assert.Contains("\"Toplam_Puan\":\"0\"", File.ReadAllText(dosya));

        // Text that does not parse falls back to the default too.
        File.WriteAllText(dosya, "{\"Zaman\": [");
        Assert.Equal(1, Baslat(klasor).Kayit.kayit.Baslangic_Kart);
    }

    [Fact]
    public void Buying_RefusedWhenShortAndAtTheCaps()
    {
        Sahne s = Baslat();
        KayitliOyun k = s.Kayit.kayit;
        k.Toplam_Puan = "10";
        Yap(s, "wait 2.5", "click Ayarlar", "wait 0.1", "click SP_JokerSansButton", "click SP_FarkliKartButton");
        Assert.Equal(0, k.Joker);
        Assert.Equal(0, k.Farkli_Kart);
        Assert.Equal("-40", Yazi(s.SettingsPanel, "SP_JokerCardPanel/SP_JokerIhtiyacTxt"));
        Assert.Equal("-20", Yazi(s.SettingsPanel, "SP_FarkliKartPanel/SP_FarkliIhtiyacTxt"));
        Assert.Equal("buynot", Bul(s.SettingsPanel, "SP_JokerCardPanel/SP_JokerSansButton/SP_JSB_Image").GetComponent<Image>().sprite.name);

        k.Toplam_Puan = "100000";
        k.Joker = 20;
        k.Farkli_Kart = 12;
        Yap(s, "click SP_JokerSansButton", "click SP_FarkliKartButton");
        Assert.Equal(new[] { 20, 12 }, new[] { k.Joker, k.Farkli_Kart });
        Assert.Equal("0", k.Harcanan_Puan);
        Assert.Equal("0", Yazi(s.SettingsPanel, "SP_JokerCardPanel/SP_JokerBedelTxt"));
        Assert.False(Bul(s.SettingsPanel, "SP_JokerCardPanel/SP_JokerSansAdButon").activeSelf);
        Assert.False(Bul(s.SettingsPanel, "SP_FarkliKartPanel/SP_FarkliKartAdButon").activeSelf);
    }

    [Fact]
    public void Ranking_AReplyWithAWrongSifreIsRefused()
    {
        int port = BosPort();
        TcpListener sahte = new TcpListener(IPAddress.Loopback, port);
        sahte.Start();
        string govde = "OK;TAMAMLANDI:OK;ID:9;MAX_PUAN_SIRA:1;MAX_PUAN_BIRINCI:5;MAX_PUAN_USTTEKI:0;MAX_PUAN_ALTTAKI:0;" +
            "MAX_CARD_SIRA:1;MAX_CARD_BIRINCI:1;MAX_CARD_USTTEKI:0;MAX_CARD_ALTTAKI:0;MAX_GAME_PUAN_SIRA:1;MAX_GAME_PUAN_BIRINCI:5;" +
            "MAX_GAME_PUAN_USTTEKI:0;MAX_GAME_PUAN_ALTTAKI:0;TOPLAM_OYUNCU:1;REKLAM_IMG:;REKLAM_LINK:;SIFRE:" + new string('0', 32) + ";";
        Task.Run(async () =>
        {
            while (true)
            {
                using TcpClient c = await sahte.AcceptTcpClientAsync();
                NetworkStream a = c.GetStream();
                StreamReader r = new StreamReader(a);
                while (!string.IsNullOrEmpty(r.ReadLine())) { }
                a.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + govde.Length + "\r\nConnection: close\r\n\r\n" + govde));
            }
        });
        Vekil(port);
        try
        {
            Sahne s = Baslat();
            Yap(s, "wait 2.5", "click Siralama", "wait 1.5");
            Assert.True(s.RankingPanel.transform.Find("BaglantiYokPanel").gameObject.activeSelf);
            Assert.Equal("0", s.Kayit.kayit.User_Id);
        }
        finally
        {
            sahte.Stop();
            Vekil(KapaliPort);
        }
    }
}
