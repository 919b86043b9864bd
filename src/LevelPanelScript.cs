using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelPanelScript : MonoBehaviour
{
    OyunKayit Oyun;
    // Start is called before the first frame update
    void Start()
    {
        Oyun = FindObjectOfType<OyunKayit>();
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the starting card from the save while the panel is visible.
        transform.Find("LEP_Kart").GetComponent<ObjeBoyut>().KartDegerId = Oyun.kayit.Baslangic_Kart;
        StartCoroutine(SayfaYukle());
    }

    private IEnumerator SayfaYukle()
    {
        // Each started coroutine hides the panel three seconds later.
        yield return new WaitForSeconds(3);
        gameObject.SetActive(false);
    }
}
