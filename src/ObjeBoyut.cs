/*
 * Per-object display settings: every frame, while Tasiniyor is false, it hands all of them to
 * Fonksiyonlar.ObjeBoyutlandirYerlestir to size, place and fill the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjeBoyut : MonoBehaviour
{
    public Fonksiyonlar.ObjeTurler ObjeTur = Fonksiyonlar.ObjeTurler.Game_Object;
    public Fonksiyonlar.FontTurler FontTur;
    public Fonksiyonlar.Tercume Ceviri = Fonksiyonlar.Tercume.TercumeEtme;
    public Fonksiyonlar.KartTurler KartTuru;
    public int Genislik;
    public int Yukseklik;
    public int Pozisyon_x;
    public int Pozisyon_y;
    public int FontBuyukluk;
    public int KartDegerId;
    public int SlotNo;
    public string TextIcerik = string.Empty;
    public RuntimeAnimatorController Animasyon;
    public bool Tasiniyor;
    public int jokermiktar;

    // Update is called once per frame
    void Update()
    {
        // KartKod sets Tasiniyor during a drag, so the layout call does not pull the card away
        // from the pointer.
        if(Tasiniyor == false)
        {
            Fonksiyonlar.ObjeBoyutlandirYerlestir(gameObject, ObjeTur, Animasyon, Genislik, Yukseklik, Pozisyon_x, Pozisyon_y,
                                                FontBuyukluk, FontTur, TextIcerik, SlotNo, KartTuru, KartDegerId, Ceviri, jokermiktar);
        }
    }
}
