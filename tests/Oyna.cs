using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scene that the start builds, with the start's own commands.</summary>
static class Oyna
{
    /// <summary>A port nothing listens on: the game's requests are refused at once.</summary>
    public static readonly int KapaliPort = BosPort();

    static Oyna() { Vekil(KapaliPort); }

    /// <summary>The game reaches its server through this proxy, as http_proxy does.</summary>
    public static void Vekil(int port) => HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);

    public static int BosPort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static string Klasor() => Path.Combine(Path.GetTempPath(), "oyun-test-" + Guid.NewGuid().ToString("N"));

    public static Sahne Baslat(string klasor = null)
    {
        Sahne s = Sahne.Kur(klasor ?? Klasor());
        Engine.Frame();
        return s;
    }

    public static void Yap(Sahne s, params string[] komutlar)
    {
        foreach (string k in komutlar) Assert.Null(Program.Komut(s, k));
    }

    /// <summary>A new game on the board, past its loading second.</summary>
    public static OyunPanelScript Tahta(Sahne s)
    {
        Yap(s, "wait 2.5", "click YeniOyun", "wait 1.2");
        return s.OyunPanel.GetComponent<OyunPanelScript>();
    }

    /// <summary>Lays the sixteen slots out, with no points deducted yet.</summary>
    public static void Diz(Sahne s, params int[] kartlar)
    {
        for (int i = 0; i < 16; i++)
        {
            s.Kayit.kayit.Slotlar[i] = kartlar[i];
            s.Kayit.kayit.Dusulen_Puanlar[i] = 0;
        }
    }

    public static GameObject Bul(GameObject kok, string yol)
    {
        Transform t = kok.transform;
        foreach (string ad in yol.Split('/')) t = t.Find(ad);
        return t.gameObject;
    }

    public static string Yazi(GameObject kok, string yol) => Bul(kok, yol).GetComponent<Text>().text;

    public static int Log(string satir) => Debug.Lines.Count(l => l == satir);

    /// <summary>A full board with no two equal neighbours.</summary>
    public static readonly int[] Kilitli = { 1, 2, 3, 4, 5, 6, 7, 8, 1, 2, 3, 4, 5, 6, 7, 8 };

    /// <summary>Locks the board and runs past the next tick, which ends the game.</summary>
    public static void Kilitle(Sahne s)
    {
        Diz(s, Kilitli);
        Yap(s, "wait 1.1");
    }
}
