/*
 * Main-menu logic: a start coroutine shows a loading panel and finds the save, language and web
 * objects. It then asks the web object to load its values, runs the rate-prompt counter and hides
 * the loading panel two seconds later. Once that has run, each frame shows the resume button only
 * when the saved running score is above zero. Escape and the exit button both save before
 * quitting. The rate-prompt buttons write the PlayerPrefs keys that Degerlendirme reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuPanelScript : MonoBehaviour
{
    private OyunKayit Oyun;
    private DilAyar dil;
    private WebKontrol webiletisim;
    bool IlkDatalarYuklendi;
    /// <summary>
    /// Number of counted loads before the rate prompt may appear.
    /// </summary>
    int Ilksorma = 15;
    public GameObject LoadingPanel;
    public GameObject ResumeGameButton;
    public GameObject Ratepanel;
    // Start is called before the first frame update
    void Start()
    {
        IlkDatalarYuklendi = false;
        StartCoroutine(SayfaYukle());
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Oyun.SaveGame();
            Application.Quit();
        }

        // Waits for SayfaYukle, because Oyun is null until it is found.
        if(IlkDatalarYuklendi == true)
        {
            ButonGosterim();
        }
    }

    IEnumerator SayfaYukle()
    {
        if(IlkDatalarYuklendi == false)
        {
            LoadingPanel.SetActive(true);
            Oyun = FindObjectOfType<OyunKayit>();
            yield return Oyun;
            dil = FindObjectOfType<DilAyar>();
            yield return dil;
            webiletisim = FindObjectOfType<WebKontrol>();
            webiletisim.WebDegerleriYukle();
            yield return webiletisim;
            IlkDatalarYuklendi = true;
            // Runs after the flag is set, so the resume button can already show while the loading
            // panel is still up.
            Degerlendirme();
            yield return new WaitForSeconds(2);
            LoadingPanel.SetActive(false);
        }
    }

    /// <summary>
    /// The first run only creates the keys with a count of 0. Later loads add 1 while "soruldu" is
    /// 0. For example, the 15th counted load shows the prompt if a network is reachable. Once the
    /// prompt is answered, "soruldu" stays and the keys are not created again.
    /// </summary>
    void Degerlendirme()
    {
        if (PlayerPrefs.HasKey("ilksorma") == true)
        {
            if (PlayerPrefs.GetInt("soruldu") == 0)
            {
                int ilksorma = PlayerPrefs.GetInt("ilksorma");
                ilksorma++;
                PlayerPrefs.SetInt("ilksorma", ilksorma);
                if (ilksorma >= Ilksorma && Application.internetReachability != NetworkReachability.NotReachable)
                {
                    Ratepanel.SetActive(true);
                }
            }
           
        }
        else if (PlayerPrefs.HasKey("soruldu") == false)
        {
            PlayerPrefs.SetInt("ilksorma", 0);
            PlayerPrefs.SetInt("soruldu", 0);
        }
    }

    public void BirdahaSormaButon()
    {
        // With soruldu at 1 and ilksorma deleted, Degerlendirme takes neither branch, so the
        // prompt never returns.
        PlayerPrefs.SetInt("soruldu", 1);
        PlayerPrefs.DeleteKey("ilksorma");
        Ratepanel.SetActive(false);
    }

    public void HatirlatButon()
    {
        // Resets the count, so the prompt comes back after 15 more counted loads.
        PlayerPrefs.SetInt("ilksorma", 0);
        Ratepanel.SetActive(false);
    }

    public void RateButon()
    {
        PlayerPrefs.SetInt("soruldu", 1);
        PlayerPrefs.DeleteKey("ilksorma");
        Ratepanel.SetActive(false);
        Application.OpenURL("market://details?id=com.DaltaVia.FoolCards");
    }

    void ButonGosterim()
    {
        // The score is stored as a string and parsed here, so "0" hides the button.
        if(System.Convert.ToDouble(Oyun.kayit.Devam_Oyun_Puan) > 0)
        {
            ResumeGameButton.SetActive(true);
        }
        else
        {
            ResumeGameButton.SetActive(false);
        }
    }

    public void YeniOyunButon()
    {
        Oyun.NewGame();
    }

    public void CikisButonTiklandi()
    {
        Oyun.SaveGame();
        Application.Quit();
    }

}
