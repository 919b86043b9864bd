// The start: the host's part of the game. It builds the scene, runs frames, turns typed commands
// into taps, drags and keys, and prints what the screen would show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The data folder comes from the first argument, or is "veri" under the current directory. One
    /// frame is run before the first print.
    /// </summary>
    public static void Main(string[] args)
    {
        Sahne sahne = Sahne.Kur(args.Length > 0 ? args[0] : Path.Combine(Environment.CurrentDirectory, "veri"));
        Engine.Frame();
        Console.WriteLine(Ekran(sahne));
        string satir;
        // QuitRequested is checked before each read, so no further line is read once a command or
        // a script has asked to quit. The end of input also ends the loop.
        while (!UnityEngine.Application.QuitRequested && (satir = Console.ReadLine()) != null)
        {
            // The command runs before it is echoed, so the echo and any error text come just above
            // the screen that shows the command's effect.
            string hata = Komut(sahne, satir);
            Console.WriteLine("> " + satir);
            if (hata != null) Console.WriteLine(hata);
            Console.WriteLine(Ekran(sahne));
        }
        // When input runs out without a quit, Quit is still called so the active behaviours get
        // OnApplicationQuit. The last print then shows "(the game has quit)" and whatever was
        // logged while quitting.
        if (!UnityEngine.Application.QuitRequested)
        {
            UnityEngine.Application.Quit();
            Console.WriteLine(Ekran(sahne));
        }
    }

    /// <summary>Carries out one command; returns what was wrong with it, or null.</summary>
    public static string Komut(Sahne sahne, string satir)
    {
        // Empty entries are dropped, so extra spaces such as "  click   X " are harmless. A blank
        // line gives the command "", which falls through to the usage text.
        string[] k = satir.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string komut = k.Length > 0 ? k[0] : "";
        // The seconds must parse and be zero or more. Sahne.Kur sets the invariant culture, so
        // "wait 1.5" is read as one and a half and "1,5" is rejected.
        if (komut == "wait" && k.Length == 2 && double.TryParse(k[1], out double saniye) && saniye >= 0)
        {
            Engine.Run(saniye);
        }
        else if (komut == "click" && k.Length == 2)
        {
            // Only buttons under the Canvas that are active in the hierarchy are searched, in tree
            // order, and the first with a matching name wins. The listeners run in the order Sahne
            // added them, and one frame follows.
            Button d = Gorunenler(sahne.Canvas).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.name == k[1]);
            if (d == null) return "No visible button named " + k[1] + ".";
            d.onClick.Invoke();
            Engine.Frame();
        }
        else if (komut == "drag" && k.Length == 3 && int.TryParse(k[1], out int a) && int.TryParse(k[2], out int b) && a is >= 0 and < 16 && b is >= 0 and < 16)
        {
            // Both indices were already checked to lie in 0..15. A is a card in kartlar, and b is
            // a slot in kartslot that the card is dragged onto.
            OyunPanelScript oyun = UnityEngine.Object.FindObjectOfType<OyunPanelScript>();
            if (oyun == null || oyun.kartlar.Count < 16) return "The board is not on the screen.";
            EventSystem.Drag(oyun.kartlar[a], oyun.kartslot[b].gameObject);
        }
        else if (komut == "swipe" && k.Length == 2 && int.TryParse(k[1], out int dx))
        {
            // The touch starts at the screen centre, (540, 960) at the default 1080x1920. Ten
            // Moved steps of a tenth of dx follow, then Ended at the full dx, with one frame each,
            // so twelve frames in all. For dx = -600 the moves run 480, 420 … -60 along a fixed y.
            Vector2 bas = new Vector2(Screen.width / 2, Screen.height / 2);
            Input.SetTouch(bas, TouchPhase.Began);
            Engine.Frame();
            for (int i = 1; i <= 10; i++)
            {
                // Dividing by 10f keeps the fractions, so dx = 5 moves 0.5 per step instead of 0.
                Input.SetTouch(new Vector2(bas.x + dx * i / 10f, bas.y), TouchPhase.Moved);
                Engine.Frame();
            }
            Input.SetTouch(new Vector2(bas.x + dx, bas.y), TouchPhase.Ended);
            Engine.Frame();
        }
        else if (komut == "back" && k.Length == 1)
        {
            Input.PressKey(KeyCode.Escape);
            Engine.Frame();
        }
        else if (komut == "quit" && k.Length == 1)
        {
            // This only marks the quit; Main's loop stops at its next check.
            UnityEngine.Application.Quit();
        }
        else
        {
            // Unknown and malformed commands land here, such as "drag 3 16", "wait -1" or "click"
            // without a name.
            return "Commands: wait S | click NAME | drag A B | swipe DX | back | quit";
        }
        return null;
    }

    /// <summary>The visible objects under a root, in tree order.</summary>
    static IEnumerable<GameObject> Gorunenler(GameObject kok)
    {
        // Because of the early break, an inactive object and its whole subtree are left out.
        // Otherwise the objects come out in pre-order: the parent first, then each child's
        // subtree.
        if (!kok.activeInHierarchy) yield break;
        yield return kok;
        foreach (Transform c in Cocuklar(kok))
            foreach (GameObject g in Gorunenler(c.gameObject)) yield return g;
    }

    static IEnumerable<Transform> Cocuklar(GameObject g)
    {
        // The children are yielded lazily by index, in sibling order.
        for (int i = 0; i < g.transform.childCount; i++) yield return g.transform.GetChild(i);
    }

    static string KartYazisi(GameObject kart)
    {
        // A card without a value text, or with an empty one, shows as "." so it still takes a cell
        // in the printed grid.
        Transform t = kart.transform.Find("Kart_Deger_Text");
        string y = t == null ? "" : t.GetComponent<Text>().text;
        return y.Length == 0 ? "." : y;
    }

    /// <summary>The visible panels' texts by object name, the board as a grid, the visible buttons
    /// and the log lines since the last print.</summary>
    public static string Ekran(Sahne sahne)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        List<string> dugmeler = new List<string>();
        foreach (Transform panel in Cocuklar(sahne.Canvas))
        {
            // Only direct children of the Canvas are printed as panels. The Prefabs holder is
            // skipped by name even if it becomes active.
            if (!panel.gameObject.activeInHierarchy || panel.name == "Prefabs") continue;
            sb.AppendLine("[" + panel.name + "]");
            Yaz(panel.gameObject, "", sb, dugmeler);
        }
        sb.AppendLine("buttons: " + string.Join(", ", dugmeler));
        if (UnityEngine.Application.QuitRequested) sb.AppendLine("(the game has quit)");
        // Debug.Log takes the same lock while adding, so a line logged from another thread is
        // neither lost nor printed twice between reading and Clear.
        lock (UnityEngine.Debug.Lines)
        {
            foreach (string l in UnityEngine.Debug.Lines) sb.AppendLine("log: " + l);
            UnityEngine.Debug.Lines.Clear();
        }
        // TrimEnd drops the last newline, so Console.WriteLine adds no blank line.
        return sb.ToString().TrimEnd();
    }

    /// <summary>
    /// Walks the children of g and appends one line per shown item. Yol builds a slash-separated
    /// path of names, such as "SP_JokerCardPanel/SP_JokerDegerTxt".
    /// </summary>
    static void Yaz(GameObject g, string yol, System.Text.StringBuilder sb, List<string> dugmeler)
    {
        foreach (Transform c in Cocuklar(g))
        {
            GameObject o = c.gameObject;
            if (!o.activeInHierarchy) continue;
            string ad = yol + o.name;
            ObjeBoyut b = o.GetComponent<ObjeBoyut>();
            // The slots, which are MasaPanel's children, print in rows of four, each cell
            // right-aligned to width 3, with "_" for a slot that has no card. Sixteen slots give
            // four rows; a count that is not a multiple of four drops the last partial row. The
            // board's subtree is not walked further.
            if (o.name == "MasaPanel")
            {
                sb.AppendLine("  board:");
                List<Transform> slotlar = Cocuklar(o).ToList();
                for (int r = 0; r < slotlar.Count / 4; r++)
                    sb.AppendLine("    " + string.Join(" ", Enumerable.Range(r * 4, 4).Select(i =>
                        (Cocuklar(slotlar[i].gameObject).FirstOrDefault() is Transform k ? KartYazisi(k.gameObject) : "_").PadLeft(3))));
                continue;
            }
            // A card shows its value text. " xN" is added only for KartDegerId 1000 with a
            // positive jokermiktar.
            if (b != null && b.ObjeTur == Fonksiyonlar.ObjeTurler.Kartgorunum)
            {
                sb.AppendLine("  " + ad + ": [" + KartYazisi(o) + "]" + (b.jokermiktar > 0 && b.KartDegerId == 1000 ? " x" + b.jokermiktar : ""));
                continue;
            }
            if (o.GetComponent<Button>() != null)
            {
                Transform yazi = o.transform.Find(o.name + "_Text");
                dugmeler.Add(o.name + (yazi == null ? "" : " (" + yazi.GetComponent<Text>().text + ")"));
                Yaz(o, ad + "/", sb, dugmeler);
                continue;
            }
            Text t = o.GetComponent<Text>();
            // Texts with zero alpha are left out. Sahne gives the help rule texts alpha 0 until
            // they are lit.
            if (t != null && t.text.Length > 0 && t.color.a > 0 && o.name != g.name + "_Text") sb.AppendLine("  " + ad + ": " + t.text);
            Slider s = o.GetComponent<Slider>();
            if (s != null) sb.AppendLine("  " + ad + ": " + s.value.ToString("0.00"));
            Image im = o.GetComponent<Image>();
            // Images whose names end in "Image" print their sprite name. Without a sprite, only
            // YP_ images with nonzero alpha print, as "lit".
            if (im != null && o.name.EndsWith("Image") && (im.sprite != null || im.color.a > 0 && o.name.StartsWith("YP_")))
                sb.AppendLine("  " + ad + (im.sprite != null ? ": <" + im.sprite.name + ">" : ": lit"));
            // The help pages print their x; 0 is the page on screen. Sahne gives every YP_Panel_
            // an ObjeBoyut, which this line reads without a null check.
            if (o.name.StartsWith("YP_Panel_"))
                sb.AppendLine("  " + ad + " at x " + b.Pozisyon_x + (b.Pozisyon_x == 0 ? " (shown)" : ""));
            if (o.name == "YP_P1_Parmak")
                sb.AppendLine("  " + ad + " at (" + b.Pozisyon_x + ", " + b.Pozisyon_y + ")");
            // Everything else is walked for nested items.
            Yaz(o, ad + "/", sb, dugmeler);
        }
    }
}
