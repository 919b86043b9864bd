/*
 * Applies a card dropped onto a board slot to the shared save record Oyun.kayit, where Slotlar
 * holds each slot's value, 0 once a slot is emptied and 1000 for a joker. OnDrop picks the rule
 * from the dragged card's type and the Oyun_Tur mode. In mode 0 a neighbouring drop must pass
 * KartYerDogruKontrol, and then UstuneYerlestir merges the pair. Mode 2 swaps two slots and resets
 * the mode to 0, and a rejected move shakes the camera and plays the error sound.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class SlotScript : MonoBehaviour, IDropHandler
{
    OyunKayit Oyun;
    OyunPanelScript oyunpanel;

    // Use this for initialization
    void Start()
    {
        Oyun = FindObjectOfType<OyunKayit>();
        oyunpanel = FindObjectOfType<OyunPanelScript>();
    }

    public void OnDrop(PointerEventData eventData)
    {
        // Board cards take this branch; one index is the dragged card's ObjeBoyut.SlotNo and the
        // other belongs to the card under this slot.
        if (eventData.pointerDrag.GetComponent<ObjeBoyut>().KartTuru == Fonksiyonlar.KartTurler.MasaKarti)   //Foolcard
        {
            int gelen = eventData.pointerDrag.GetComponent<ObjeBoyut>().SlotNo;
            int bekleyen = this.GetComponentInChildren<ObjeBoyut>().SlotNo;
            int gelenkart = Oyun.kayit.Slotlar[gelen];
            int bekleyenkart = Oyun.kayit.Slotlar[bekleyen];

            // A drop from or onto an empty slot is rejected; an Oyun_Tur other than 0 or 2 changes
            // nothing and gives no feedback.
            if (gelenkart > 0 && bekleyenkart > 0)
            {
                if (Oyun.kayit.Oyun_Tur == 0)
                {
                    if (KartYerDogruKontrol(gelen, bekleyen))
                    {
                        UstuneYerlestir(gelen, bekleyen);
                        // KartDegerId is copied back from Slotlar so both card objects show the
                        // saved values, even after a rejected merge, when the values are
                        // unchanged.
                        oyunpanel.kartlar[gelen].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[gelen];
                        oyunpanel.kartlar[bekleyen].GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Slotlar[bekleyen];

                    }
                    else
                    {
                        StartCoroutine(oyunpanel.KameraSallama(0.25f, 12f));
                        SoundManagerKod.PlaySound("HataliKart");
                    }
                }
                else if (Oyun.kayit.Oyun_Tur == 2)
                {
                    // Swap mode needs no adjacency and ends after one drop, even one onto the
                    // card's own slot.
                    Oyun.kayit.Slotlar[gelen] = bekleyenkart;
                    Oyun.kayit.Slotlar[bekleyen] = gelenkart;
                    SoundManagerKod.PlaySound("KartKoy");
                    Oyun.kayit.Oyun_Tur = 0;
                }
            }
            else
            {
                StartCoroutine(oyunpanel.KameraSallama(0.25f, 12f));
                SoundManagerKod.PlaySound("HataliKart");
            }
        }
        else if (Oyun.kayit.Oyun_Tur == 2 && this.transform.parent.gameObject.name == "MasaPanel") //MasaKart
        {
            int gelen = eventData.pointerDrag.GetComponent<ObjeBoyut>().SlotNo;
            int bekleyen = this.GetComponentInChildren<ObjeBoyut>().SlotNo;
            int gelenkart = Oyun.kayit.Slotlar[gelen];
            int bekleyenkart = Oyun.kayit.Slotlar[bekleyen];
            if (gelen != bekleyen)
            {
                Oyun.kayit.Slotlar[gelen] = bekleyenkart;
                Oyun.kayit.Slotlar[bekleyen] = gelenkart;
                SoundManagerKod.PlaySound("KartKoy");
                Oyun.kayit.Oyun_Tur = 0;
            }
        }
    }

    /// <summary>
    /// Merges slot gelen into bekleyen, then empties gelen and zeroes both Dusulen_Puanlar entries,
    /// unless no case matches. Joker_Katlar holds each joker's level, and a joker's level goes back
    /// to 1 once it is used.
    /// </summary>
    private void UstuneYerlestir(int gelen, int bekleyen)
    {
        if (Oyun.kayit.Slotlar[gelen] == 1000) //joker duşecek olan
        {
            if (Oyun.kayit.Slotlar[bekleyen] == 1000) //joker beklenen
            {
                //iki joker aynı kattaysa birleşsinler
                if (Oyun.kayit.Joker_Katlar[bekleyen] == Oyun.kayit.Joker_Katlar[gelen])
                {
                    // Jokers of equal level combine one level higher, e.g. 2 and 2 leave a level 3
                    // joker on the target; no Toplam_KartSayi cap applies here.
                    Oyun.kayit.Joker_Katlar[bekleyen] = Oyun.kayit.Joker_Katlar[bekleyen] + 1;
                    Oyun.kayit.Joker_Katlar[gelen] = 1;
                    Oyun.kayit.Slotlar[gelen] = 0;
                    Oyun.kayit.Dusulen_Puanlar[bekleyen] = 0;
                    Oyun.kayit.Dusulen_Puanlar[gelen] = 0;
                    SoundManagerKod.PlaySound("KartKoy");
                }
                else
                {
                    StartCoroutine(oyunpanel.KameraSallama(0.25f, 12f));
                    SoundManagerKod.PlaySound("HataliKart");
                }
            }
            else //joker değil
            {
                // A joker raises the card by its level, capped at Toplam_KartSayi: a 5 hit by a
                // level 2 joker becomes 7, or 6 if the total is 6.
                Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Slotlar[bekleyen] + Oyun.kayit.Joker_Katlar[gelen];
                Oyun.kayit.Joker_Katlar[gelen] = 1;
                Oyun.kayit.Slotlar[gelen] = 0;
                if (Oyun.kayit.Slotlar[bekleyen] > Oyun.kayit.Toplam_KartSayi)
                {
                    Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Toplam_KartSayi;
                }
                Oyun.kayit.Dusulen_Puanlar[bekleyen] = 0;
                Oyun.kayit.Dusulen_Puanlar[gelen] = 0;
                SoundManagerKod.PlaySound("KartKoy");
            }
        }
        else if (Oyun.kayit.Slotlar[bekleyen] == 1000) //joker beklenen
        {
            //kartı beklenen joker üzerine yerleştir
            Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Slotlar[gelen] + Oyun.kayit.Joker_Katlar[bekleyen];
            Oyun.kayit.Joker_Katlar[bekleyen] = 1;
            Oyun.kayit.Slotlar[gelen] = 0;
            // The target now holds the dragged value plus the joker's level, e.g. 4 onto a level 3
            // joker gives 7, before the same cap.
            if (Oyun.kayit.Slotlar[bekleyen] > Oyun.kayit.Toplam_KartSayi)
            {
                Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Toplam_KartSayi;
            }
            Oyun.kayit.Dusulen_Puanlar[bekleyen] = 0;
            Oyun.kayit.Dusulen_Puanlar[gelen] = 0;
            SoundManagerKod.PlaySound("KartKoy");
        }
        else if (Oyun.kayit.Slotlar[gelen] == Oyun.kayit.Slotlar[bekleyen])
        {
            // Equal cards combine one step higher: 3 onto 3 leaves 4 on the target and 0 in the
            // source.
            Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Slotlar[bekleyen] + 1;
            Oyun.kayit.Slotlar[gelen] = 0;
            if (Oyun.kayit.Slotlar[bekleyen] > Oyun.kayit.Toplam_KartSayi)
            {
                Oyun.kayit.Slotlar[bekleyen] = Oyun.kayit.Toplam_KartSayi;
            }
            Oyun.kayit.Dusulen_Puanlar[bekleyen] = 0;
            Oyun.kayit.Dusulen_Puanlar[gelen] = 0;
            SoundManagerKod.PlaySound("KartKoy");
        }
        else
        {
            StartCoroutine(oyunpanel.KameraSallama(0.25f, 12f));
            SoundManagerKod.PlaySound("HataliKart");
        }
    }

    /// <summary>
    /// True only when the slots differ and bekleyen is in the list Fonksiyonlar.KomsuSlotlar
    /// returns for gelen.
    /// </summary>
    private bool KartYerDogruKontrol(int gelen, int bekleyen)
    {
        if (gelen != bekleyen)
        {
            bool komsu = false;
            List<int> komsular = Fonksiyonlar.KomsuSlotlar(gelen);
            for (int c = 0; c < komsular.Count; c++)
            {
                if (bekleyen == komsular[c])
                {
                    komsu = true;
                }
            }
            return komsu;
        }
        else
        {
            return false;
        }
    }
}
