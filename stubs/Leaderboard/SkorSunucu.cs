// Stand-in for the game's leaderboard server (Data.aspx), which no machine here can reach. It
// listens on 127.0.0.1 only and takes the game's requests through http_proxy; players are kept
// while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class SkorSunucu
{
    class Oyuncu
    {
        public double[] Degerler = new double[3];
    }

    static readonly string[] Alanlar = { "Max_Puan", "Max_Card", "Max_Game_Puan" };
    static readonly string[] Etiketler = { "MAX_PUAN", "MAX_CARD", "MAX_GAME_PUAN" };
    static readonly string[] Adlar = { "_SIRA:", "_BIRINCI:", "_USTTEKI:", "_ALTTAKI:" };
    static readonly Dictionary<int, Oyuncu> oyuncular = new Dictionary<int, Oyuncu>();
    static int sonId;

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        Baslat(port);
        Console.WriteLine("Leaderboard listening on 127.0.0.1:" + port);
        Thread.Sleep(Timeout.Infinite);
    }

    public static TcpListener Baslat(int port)
    {
        TcpListener dinleyici = new TcpListener(IPAddress.Loopback, port);
        dinleyici.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient istemci;
                try { istemci = await dinleyici.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Karsila(istemci));
            }
        });
        return dinleyici;
    }

    static void Karsila(TcpClient istemci)
    {
        using (istemci)
        {
            NetworkStream akis = istemci.GetStream();
            StreamReader okuyucu = new StreamReader(akis, Encoding.ASCII);
            string satir = okuyucu.ReadLine() ?? "";
            while (!string.IsNullOrEmpty(okuyucu.ReadLine())) { }
            string[] parca = satir.Split(' ');
            string yanit = parca.Length > 1 ? Yanitla(parca[1]) : "";
            byte[] govde = Encoding.UTF8.GetBytes(yanit);
            byte[] baslik = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + govde.Length + "\r\nConnection: close\r\n\r\n");
            akis.Write(baslik);
            akis.Write(govde);
        }
    }

    /// <summary>The answer to one request target, such as http://host/Data.aspx?KayitTur=0.</summary>
    public static string Yanitla(string hedef)
    {
        Dictionary<string, string> q = new Dictionary<string, string>();
        int soru = hedef.IndexOf('?');
        if (soru >= 0)
        {
            foreach (string p in hedef.Substring(soru + 1).Split('&'))
            {
                string[] kv = p.Split('=', 2);
                q[kv[0]] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
            }
        }
        string Al(string k) => q.TryGetValue(k, out string v) ? v : "";

        if (Al("KayitTur") == "0") return "OK";
        if (Al("KayitTur") != "1") return "TAMAMLANDI:HATA;";

        string serial = Encrypt.Sifreli(Al("Kod") + Al("SeriNo"));
        string kontrol = Encrypt.Sifreli(Al("id") + Al("Kod") + Al("SeriNo") + Al("Serial") + Al("Max_Puan") + Al("Max_Card") + Al("Max_Game_Puan") + Al("Zaman"));
        if (Al("Serial") != serial || Al("Kontrol") != kontrol) return "TAMAMLANDI:HATA;";

        double[] degerler = new double[3];
        for (int i = 0; i < 3; i++)
        {
            if (!double.TryParse(Al(Alanlar[i]), NumberStyles.Float, CultureInfo.InvariantCulture, out degerler[i])) return "TAMAMLANDI:HATA;";
        }

        lock (oyuncular)
        {
            int.TryParse(Al("id"), out int id);
            if (!oyuncular.ContainsKey(id))
            {
                id = ++sonId;
                oyuncular[id] = new Oyuncu();
            }
            oyuncular[id].Degerler = degerler;

            List<string> degerSirasi = new List<string> { "OK", id.ToString() };
            StringBuilder sb = new StringBuilder("TAMAMLANDI:OK;ID:" + id + ";");
            for (int i = 0; i < 3; i++)
            {
                double ben = degerler[i];
                List<double> digerleri = oyuncular.Where(o => o.Key != id).Select(o => o.Value.Degerler[i]).ToList();
                List<double> ustler = digerleri.Where(d => d > ben).ToList();
                List<double> altlar = digerleri.Where(d => d < ben).ToList();
                string[] sonuc =
                {
                    (1 + ustler.Count).ToString(),
                    Yaz(Math.Max(ben, digerleri.DefaultIfEmpty(ben).Max())),
                    Yaz(ustler.DefaultIfEmpty(0).Min()),
                    Yaz(altlar.DefaultIfEmpty(0).Max()),
                };
                for (int a = 0; a < 4; a++)
                {
                    sb.Append(Etiketler[i] + Adlar[a] + sonuc[a] + ";");
                    degerSirasi.Add(sonuc[a]);
                }
            }
            degerSirasi.Add(oyuncular.Count.ToString());
            sb.Append("TOPLAM_OYUNCU:" + oyuncular.Count + ";REKLAM_IMG:;REKLAM_LINK:;");
            sb.Append("SIFRE:" + Encrypt.Sifreli(string.Concat(degerSirasi)) + ";");
            return sb.ToString();
        }
    }

    static string Yaz(double d) => d.ToString(CultureInfo.InvariantCulture);
}
