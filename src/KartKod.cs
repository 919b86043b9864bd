using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Lets a board card be dragged over the other slots and always snaps it back to its starting slot
/// when released.
/// </summary>
public class KartKod : MonoBehaviour, IBeginDragHandler,
                                        IDragHandler,
                                        IEndDragHandler
{
    private Transform baslangicpanel;
    //Ekrana dokunmaların objeye dokunmaları anlamasını sağlıyor
    private bool yakalandi;
    OyunKayit Oyun;
    OyunPanelScript oyunpanel;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Oyun = FindObjectOfType<OyunKayit>();
        oyunpanel = FindObjectOfType<OyunPanelScript>();
    }

    /// <summary>
    /// Fonksiyonlar.KomsuSlotlar gives kartslot indexes, so each entry must be in the range
    /// 0 to 15.
    /// </summary>
    void CevreCerceveAydinlat(int id)
    {
        for (int i = 0; i < Fonksiyonlar.KomsuSlotlar(id).Count;i++)
        {
            oyunpanel.kartslot[Fonksiyonlar.KomsuSlotlar(id)[i]].GetComponent<Outline>().enabled = true;
        }
    }

    /// <summary>
    /// Clears all 16 outlines, whatever was lit during the drag.
    /// </summary>
    void CevreCerceveKapat()
    {
        for(int i = 0; i< 16; i++)
        {
            oyunpanel.kartslot[i].GetComponent<Outline>().enabled = false;
        }
    }

    // 1. Virtual Drag and Drop -- IDragHandler Alt
    public void OnBeginDrag(PointerEventData eventData)
    {
        // The starting parent is kept so OnEndDrag can put the card back.
        baslangicpanel = this.transform.parent;
        if (gameObject.GetComponent<ObjeBoyut>().KartTuru == Fonksiyonlar.KartTurler.MasaKarti)
        {
            // Empty slots and cards with no value cannot be picked up.
            if (Oyun.kayit.Slotlar[gameObject.GetComponent<ObjeBoyut>().SlotNo] > 0 && GetComponent<ObjeBoyut>().KartDegerId > 0)
            {
                yakalandi = true;//Ekrana dokunmalar artık objeye dokunmalar için geçerli olacak
                // Stops ObjeBoyut from resetting the card's position every frame while it follows
                // the pointer.
                gameObject.GetComponent<ObjeBoyut>().Tasiniyor = true;
                // Moving the card up three levels draws it above the other slots.
                transform.SetParent(transform.parent.parent.parent);
                // With raycasts off, the slot under the pointer gets the drop instead of the card
                // itself.
                GetComponent<CanvasGroup>().blocksRaycasts = false;
                SoundManagerKod.PlaySound("KartCek");
            }
        }
        else
        {
            if (Oyun.kayit.Oyun_Tur == 2 && gameObject.transform.parent.gameObject.name != "SkorPanel")
            {
                if (Oyun.kayit.Slotlar[gameObject.GetComponent<ObjeBoyut>().SlotNo] > 0 && GetComponent<ObjeBoyut>().KartDegerId > 0)
                {
                    yakalandi = true;//Ekrana dokunmalar artık objeye dokunmalar için geçerli olacak
                    gameObject.GetComponent<ObjeBoyut>().Tasiniyor = true;
                    transform.SetParent(transform.parent.parent.parent);
                    GetComponent<CanvasGroup>().blocksRaycasts = false;
                    SoundManagerKod.PlaySound("KartCek");
                }
            }
        }
    }

    // 2. Virtual Drag and Drop -- IDragHandler
    public void OnDrag(PointerEventData eventData)
    {
        if(yakalandi == true)//Sürüklenen nesnenin yakalandımı diye kontrolü yapıyor
        {
            if (Oyun.kayit.Slotlar[gameObject.GetComponent<ObjeBoyut>().SlotNo] > 0)
            {
                CevreCerceveAydinlat(gameObject.GetComponent<ObjeBoyut>().SlotNo);
                transform.position = eventData.position;
            }
        }
    }

    // 3. Virtual Drag and Drop -- IDragHandler Alt
    public void OnEndDrag(PointerEventData eventData)
    {
        if(yakalandi == true)
        {
            gameObject.GetComponent<ObjeBoyut>().Tasiniyor = false;
            CevreCerceveKapat();
            GetComponent<CanvasGroup>().blocksRaycasts = true;
            // The card returns to its starting slot, centred, whether or not the drop landed
            // anywhere.
            transform.SetParent(baslangicpanel.transform);
            transform.localPosition = Vector2.zero;
            yakalandi = false;//Artık ekrana dokununca artık objeye dokunmuystan hareket edecek
        }
    }
}
