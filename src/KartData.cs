/*
 * Card table loader: at Start it reads a JSON list from Resources and turns each entry into a
 * Kartlar record with its sprite. It then checks every record's Kod against an Encrypt.Sifreli
 * value of its other fields and logs whether any mismatch was found. Other scripts look cards up
 * by ID through IDileKartBul.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public class KartData : MonoBehaviour
{
    public List<Kartlar> KartDatabase = new List<Kartlar>();
    private JsonData itemData;
    // Start is called before the first frame update
    void Start()
    {
        string dosya = Resources.Load<TextAsset>("Veriler/KartData_List").text;
        itemData = JsonMapper.ToObject(dosya);
        ConstructItemDatabase();

        Debug.Log("Kart Kontrol Hata Var: " + KartKontrolHataVar());
    }

    /// <summary>
    /// Returns true if at least one card fails; the loop does not stop at the first failure. The
    /// fields are joined in the order ID, Puan, BaslangicPuan, FarkliKagitKapamaPuan,
    /// JokerAcilmaPuan, SayisalDeger, Renk, OdulPuan, and that order must match how Kod was built,
    /// or every card fails.
    /// </summary>
    bool KartKontrolHataVar()
    {
        bool _Hata = false;
        for (int i = 0; i < KartDatabase.Count; i++)
        {
            if (KartDatabase[i].Kod != Encrypt.Sifreli(System.Convert.ToString(KartDatabase[i].ID) + KartDatabase[i].Puan
                                    + KartDatabase[i].BaslangicPuan + KartDatabase[i].FarkliKagitKapamaPuan
                                    + KartDatabase[i].JokerAcilmaPuan + KartDatabase[i].SayisalDeger
                                    + KartDatabase[i].Renk + KartDatabase[i].OdulPuan
                                    ))
            {
                _Hata = true;
            }
        }
        return _Hata;
    }

    /// <summary>
    /// Linear search that returns the first card with that ID, or null when none matches, so
    /// callers must handle null.
    /// </summary>
    public Kartlar IDileKartBul(int id)
    {
        for (int i = 0; i < KartDatabase.Count; i++)
        {
            if (KartDatabase[i].ID == id)
            {
                return KartDatabase[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Each JSON entry needs "id" as a number and the other keys as strings, or the casts fail.
    /// </summary>
    void ConstructItemDatabase()
    {
        for (int i = 0; i < itemData.Count; i++)
        {
            // renk is passed before sayisaldeger here, which matches the constructor's parameter
            // order.
            KartDatabase.Add(new Kartlar((int)itemData[i]["id"], (string)itemData[i]["puan"], (string)itemData[i]["baslangicpuan"],
                                        (string)itemData[i]["farklikagitkapamapuan"], (string)itemData[i]["jokeracilmapuan"],
                                        (string)itemData[i]["renk"], (string)itemData[i]["sayisaldeger"], (string)itemData[i]["kod"], 
                                        (string)itemData[i]["odulpuan"]
                                       ));
        }
    }

    public class Kartlar
    {
        public Kartlar(int id, string puan, string baslangicpuan, string farklikagitkapamapuan,
            string jokeracilmapuan, string renk, string sayideger, string kod, string odulpuan)
        {
            ID = id;
            Puan = puan;
            BaslangicPuan = baslangicpuan;
            FarkliKagitKapamaPuan = farklikagitkapamapuan;
            JokerAcilmaPuan = jokeracilmapuan;
            SayisalDeger = sayideger;
            Renk = renk;
            OdulPuan = odulpuan;
            // The sprite path is built from the ID, so ID 64 loads KartSprites/64; Resources.Load
            // gives null when no such asset exists.
            Sprite = Resources.Load<Sprite>("KartSprites/" + System.Convert.ToString(id));
            Kod = kod;
        }

        /// <summary>
        /// ID -1 marks a record that holds no card data.
        /// </summary>
        public Kartlar()
        {
            ID = -1;
        }

        public int ID { get; set; }
        public string Puan { get; set; }
        public string BaslangicPuan { get; set; }
        public string FarkliKagitKapamaPuan { get; set; }
        public string JokerAcilmaPuan { get; set; }
        public string SayisalDeger { get; set; }
        public string Renk { get; set; }
        public string OdulPuan { get; set; }
        public Sprite Sprite { get; set; }
        public string Kod { get; set; }
    }
}
