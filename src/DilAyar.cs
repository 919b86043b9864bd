using UnityEngine;

/// <summary>
/// The texts of the language file in Resources, kept as "key value;" entries and looked up the
/// way Fonksiyonlar.WebTextDegerBul reads a web reply.
/// </summary>
public class DilAyar : MonoBehaviour
{
    string metinler;

    void Awake()
    {
        metinler = Resources.Load<TextAsset>("Veriler/Dil").text;
    }

    public string TextDegerBul(string anahtar)
    {
        return Fonksiyonlar.WebTextDegerBul(metinler, anahtar);
    }
}
