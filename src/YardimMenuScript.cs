/*
 * Runs a two-page help screen: a horizontal swipe moves between the pages, and the page that sits
 * exactly at local x 0 plays a looping demo that advances one step per frame. Each frame Update
 * works in a fixed order: Escape hands control back to MenuPanel, then the active page's animation
 * advances one step, then the swipe handler moves or snaps the two panels. All three parts share
 * one integer, Panel_1_ParmakHareket_Tip. Page 1 reads it as a step number in a 0 to 59 sequence,
 * page 2 reads it as a frame counter that picks which of five captions to light, and the swipe
 * handler sets it whenever the page changes. Every child object is found by name through
 * transform.Find on each call, so the hierarchy names must match.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attach to the help screen object whose direct children are YP_Panel_1 and YP_Panel_2. MenuPanel
/// must be assigned in the Inspector, because the Escape handler uses it directly.
/// </summary>
public class YardimMenuScript : MonoBehaviour
{
    /// <summary>
    /// Shared step and frame counter. It starts at 0, so the first visit to page 1 opens with the
    /// finger's slide-in step 0. Surukleme sets it to 0 when page 2 is entered and to 59 when page
    /// 1 is entered again. Panel_2_ParmakHareket also advances and wraps it, so its value means
    /// different things on the two pages.
    /// </summary>
    int Panel_1_ParmakHareket_Tip;
    int Panel_2_ParmakHareket_Tip;

    /// <summary>
    /// Shown again when Escape is pressed, while this object hides itself.
    /// </summary>
    public GameObject MenuPanel;

    #region [+] DRAG KODLARI
    /// <summary>
    /// Minimum horizontal travel, in screen pixels, for a release to count as a page swipe. It is
    /// set once in Start.
    /// </summary>
    private float dragDistance;
    /// <summary>
    /// fp is where the finger went down and lp is where it is now or where it was lifted. Only the
    /// difference of their x values is ever used.
    /// </summary>
    private Vector2 fp, lp;
    //paneldeğer
    private int AktifPanel;

    #endregion

    // Start is called before the first frame update
    void Start()
    {
        // Screen.width is an int, so the 25 percent threshold is worked out in integer arithmetic
        // and truncated before it becomes a float. For example, a 1080-pixel-wide screen gives
        // 1080 * 25 / 100 = 270. It is read only here, so a later change of resolution or
        // orientation does not update it.
        dragDistance = Screen.width * 25 / 100;
        // Page 1 is the starting page. Because the counter is still at its default 0, page 1's
        // animation begins with its slide-in step.
        AktifPanel = 1;
    }

    // Update is called once per frame
    void Update()
    {
        //BACK BUTON KODLARI
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // On Android the back button is reported as Escape. The rest of this Update call still
            // runs after the object is deactivated, and Update stops from the next frame on.
            // Fields such as AktifPanel and the counter keep their values, and Start is not called
            // again on re-activation, so reopening the screen resumes where it stopped.
            MenuPanel.SetActive(true);
            this.gameObject.SetActive(false);
        }

        // Only the active page's animation is advanced. Each animation method also does nothing
        // unless its panel sits exactly at local x 0, so a drag that has moved the panels pauses
        // the demo without losing its step.
        if (AktifPanel == 1)
        {
            Panel_1_ParmakHareket();
        }
        else if (AktifPanel == 2)
        {
            Panel_2_ParmakHareket();
        }

        #region [+] YARDIM BÖLÜMÜ KAYDIRMA KODLAR
        // Runs after the animation step, so a snap or page change made on release only affects the
        // animation from the next frame.
        Surukleme();
        #endregion
    }

    #region [+] ÇEKME (DRAG) FONKSİYONLARI
    /// <summary>
    /// Single-finger horizontal swipe between the two pages. While the finger moves, both panels
    /// follow it with a fixed 1395-unit spacing. On release they snap to one of the two rest
    /// layouts: panel 1 at 0 and panel 2 at 1395, or panel 1 at -1395 and panel 2 at 0. Only the
    /// first finger is followed; a cancelled touch is released like a lifted one.
    /// </summary>
    void Surukleme()
    {
        // With more than one finger down the first one drives the panels, and its release snaps
        // them.
        if (Input.touchCount >= 1)
        {
            // user is touching the screen.
            ObjeBoyut _panel_1 = transform.Find("YP_Panel_1").GetComponent<ObjeBoyut>();
            // Both panels are looked up by name on every frame that has a touch, so these two
            // children must exist under exactly these names.
            ObjeBoyut _panel_2 = transform.Find("YP_Panel_2").GetComponent<ObjeBoyut>();

            // Only the phase of this touch decides what happens. Frames in the Stationary phase
            // match no branch and change nothing.
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                // Both points are reset on Began. A release with no Moved frame in between
                // therefore measures zero travel and snaps back.
                fp = touch.position;
                lp = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                // The panels follow the finger only on Moved frames, using the latest position.
                lp = touch.position;

                if (AktifPanel == 1)
                {
                    // The raw screen-pixel offset is written with no scaling. Convert.ToInt32
                    // rounds to the nearest integer with ties to even, so an offset of -12.5
                    // becomes -12 and 13.5 becomes 14.
                    _panel_1.Pozisyon_x = System.Convert.ToInt32(lp.x - fp.x);
                    // Panel 2 is kept one page width (1395) to the right of panel 1, so the two
                    // panels move as one strip.
                    _panel_2.Pozisyon_x = _panel_1.Pozisyon_x + 1395;
                }
                else if (AktifPanel == 2)
                {
                    // On page 2 the strip starts one page to the left. Dragging 300 pixels to the
                    // right gives panel 1 at -1395 + 300 = -1095 and panel 2 at -1095 + 1395 =
                    // 300.
                    _panel_1.Pozisyon_x = -1395 + System.Convert.ToInt32(lp.x - fp.x);
                    _panel_2.Pozisyon_x = _panel_1.Pozisyon_x + 1395;

                }
            }
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                // The release position comes from the ending touch itself, so any last movement
                // that was never reported as Moved still counts toward the travel.
                lp = touch.position;
                // The comparison is strict. With a threshold of 270, a release exactly 270 pixels
                // away is treated as too short and snaps back, while 271 counts as a swipe.
                if (Mathf.Abs(lp.x - fp.x) > dragDistance)
                {                     //It's a drag
                    // A rightward swipe leads toward page 1 and a leftward one toward page 2.
                    if (lp.x > fp.x)
                    {
                        if (lp.x > fp.x)
                        {  //If the movement was to the right)
                            if (AktifPanel == 1)
                            {
                                // Already on page 1 with a right swipe: the panels snap back and
                                // the demo step is left where it was. Snapping to exactly 0 is
                                // what lets Panel_1_ParmakHareket resume, since it only runs when
                                // panel 1's local x is 0.0.
                                _panel_1.Pozisyon_x = 0;
                                _panel_2.Pozisyon_x = _panel_1.Pozisyon_x + 1395;
                            }
                            else if (AktifPanel == 2)
                            {
                                _panel_1.Pozisyon_x = 0;
                                _panel_2.Pozisyon_x = _panel_1.Pozisyon_x + 1395;
                                // Coming back to page 1 sets the counter to 59, the reset step.
                                // That step rebuilds the card layout in one frame and then hands
                                // over to step 1, so the slide-in step 0 is not replayed.
                                Panel_1_ParmakHareket_Tip = 59;
                                AktifPanel = 1;
                            }
                        }
                    }
                    else
                    { //left drag  
                        if (AktifPanel == 1)
                        {
                            _panel_1.Pozisyon_x = -1395;
                            _panel_2.Pozisyon_x = 0;

                            // Entering page 2 sets the counter to 0. Page 2 treats 0 as "hide all
                            // five captions" and then starts counting frames from 1.
                            Panel_1_ParmakHareket_Tip = 0;
                            AktifPanel = 2;
                        }
                        else if (AktifPanel == 2)
                        {
                            _panel_1.Pozisyon_x = -1395;
                            _panel_2.Pozisyon_x = 0;

                            // A left swipe while already on page 2 keeps the same layout but still
                            // sets the counter to 0, so page 2's caption sequence starts again
                            // from the beginning.
                            Panel_1_ParmakHareket_Tip = 0;
                            AktifPanel = 2;
                        }
                    }
                }
                else
                { //too short to be a drag
                    // Too short to be a swipe: the panels snap back to the current page's rest
                    // layout. AktifPanel and the counter are left untouched, so the paused demo
                    // continues from the same step once its panel is back at x 0.
                    if (AktifPanel == 1)
                    {
                        _panel_1.Pozisyon_x = 0;
                        _panel_2.Pozisyon_x = 1395;
                    }
                    else if (AktifPanel == 2)
                    {
                        // Putting panel 2 back at exactly 0 is what lets Panel_2_ParmakHareket
                        // resume counting.
                        _panel_1.Pozisyon_x = -1395;
                        _panel_2.Pozisyon_x = 0;

                    }
                }
            }
        }
    }
    #endregion

    #region -PANELLERİN PARMAK HAREKETLERİ-
    /// <summary>
    /// Advances the page-1 demo by one state per frame. It is a state machine keyed by
    /// Panel_1_ParmakHareket_Tip: each state moves the finger sprite (and usually one card) by 10
    /// units, or scales it by 1 percent. When the target is reached, the state pins the values and
    /// sets the next state number. State 59 rebuilds the card grid and jumps to 1, so after the
    /// first pass the loop runs 1 through 59. Speed depends on the frame rate, because nothing is
    /// scaled by time.
    /// </summary>
    void Panel_1_ParmakHareket()
    {
        // Exact float comparison. The demo only advances while panel 1 is at local x 0, which the
        // snap layouts produce and any drag offset breaks. The step counter is kept while paused.
        if (transform.Find("YP_Panel_1").GetComponent<RectTransform>().localPosition.x == 0.0f)
        {
            //PARMAKLI OLAN KARTLARIN  HERBİRİ GEZİYOR
            int parmak_x_y_hareketlilik = 10;
            // The step size above, 10 units per frame, is used by every move state below. Each
            // lookup goes through the panel's Image component back to that same panel's transform,
            // so YP_Panel_1 must carry an Image and all these names must be its direct children.
            ObjeBoyut Ky_parmak = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Parmak").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_1 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_1").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_2 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_2").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_3 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_3").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_4 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_4").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_5 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_5").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_6 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_6").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_7 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_7").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_8 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_8").GetComponent<ObjeBoyut>();
            ObjeBoyut Ky_kart_9 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Kart_9").GetComponent<ObjeBoyut>();
            Text Ky_Metin_1 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Text_1").GetComponent<Text>();
            Text Ky_Metin_2 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Text_2").GetComponent<Text>();
            Text Ky_Metin_3 = transform.Find("YP_Panel_1").gameObject.GetComponent<Image>().transform.Find("YP_P1_Text_3").GetComponent<Text>();

            // State 0 runs only before the first page change. The finger slides left 10 per frame
            // until its x is 34; starting from 314, for example, that takes 28 frames. It is then
            // pinned at 34, so a start that is not a multiple of 10 away cannot leave it beside
            // the target.
            if (Panel_1_ParmakHareket_Tip == 0)  //sağdan sola gidiliyor
            {
                #region [+] Ky_parmak Sola Gidiyor
                if (Ky_parmak.Pozisyon_x > 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 1;
                    Ky_parmak.Pozisyon_x = 34;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 1)  //ilk kart büyüyor
            {
                #region [+] Ky_kart_1 Büyüyüyor ve Ky_parmak Bileklik Hareket Ediyor
                // Shrinking multiplies by 0.99 and rounds. From 195 the width goes 193, 191, and
                // so on, reaching 159 after 18 frames, and the state ends on the next frame.
                // Meanwhile the height drops by about 3 per frame, for example 334, 331, 328.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    // The first caption turns opaque yellow once the press finishes. It stays that
                    // way until states 57 and 59 make it transparent again.
                    Ky_Metin_1.color = new Color32(253, 253, 104, 255);
                    Panel_1_ParmakHareket_Tip = 2;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 2)  //ilk kart küçülüyor ve yeni gelen küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor ve bir önceki kart_9 Küçülüyor Ky_parmak Kartı (bileklik 1) Tekrar Belirginleşiyor
                // Growing multiplies by 1.01 and rounds. From 159 the width goes 161, 163, and so
                // on, up to 195 (193 * 1.01 = 194.93). On the next frame the else branch pins
                // 195×334, which undoes any height drift caused by the rounding.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    // Card 5 grows along with the finger for the same number of frames. Its size
                    // is not pinned here; it goes back to 246×366 only when it is dropped in the
                    // settle state.
                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 3;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 3)  //ilk kart_1 alta geliyor
            {
                #region [+] Ky_kart_1 Alta Fırlıyor ve Ky_parmak bu kartı tutmaya devam ediyor
                // The finger and card 5 move up together by 10 per frame until the finger's y
                // reaches 640, which takes 40 frames from the rest y of 240. There is no pin in
                // this state.
                if (Ky_parmak.Pozisyon_y < 640)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_y = Ky_kart_5.Pozisyon_y + parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 4;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 4)  //Kart_1 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_2 ye dönüşüyor
            {
                #region [+] Ky_Parmak Kart 2 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle state: the finger and card 5 shrink together. Once the finger is down to
                // 159, card 5 is put back at its grid cell (0, 430) at 246×366, and card 2's
                // KartDegerId becomes 2. The same pattern with card 5 recurs in states 10, 16, 22,
                // 33, 39 and 50. States 28, 45 and 56 do the same with card 9 or card 4.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_2.KartDegerId = 2;

                    Panel_1_ParmakHareket_Tip = 5;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 5)  //bileklik büyüyor
            {
                #region [+] Ky_kart_1(bileklik 2) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                // Grows the finger alone back to the pinned 195×334. States 11, 17, 23, 29, 34,
                // 40, 46 and 51 repeat this step exactly, and 57 repeats it while also clearing
                // the captions.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 6;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 6)  //bileklik yukarı çıkıyor
            {
                #region [+] Ky_kart_1(bileklik 2) Kart 1 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // The finger moves down 10 per frame from 640 to 240 (40 frames). Then both
                // coordinates are pinned to the rest point (34, 240).
                if (Ky_parmak.Pozisyon_y > 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                }
                else
                {
                    Ky_parmak.Pozisyon_y = 240;   //tam kart_2 konumu
                    Ky_parmak.Pozisyon_x = 34;    //tam kart_2 konumu
                    Panel_1_ParmakHareket_Tip = 7;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 7)  //kart_2 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                // Shrinks the finger alone from 195 to 159, with no pin afterward; the next grow
                // state brings it back to 195. States 13, 19, 25, 30, 36, 42, 47 and 53 follow the
                // same pattern.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 8;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 8)  //kart_2 Büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_2 Küçülüyor)
                // Same as state 2: the finger and card 5 grow together, and the finger is pinned
                // at 195×334.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 9;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 9)  //kart_2 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_1 Konumuna Gidiyor ve (bileklik kart_1 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda sağa doğru alta iniyor)
                // The finger and card 5 move down 10 per frame until the finger's y is at or below
                // -160. From 240 that takes 40 frames.
                if (Ky_parmak.Pozisyon_y > -160.0f)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_y = Ky_kart_5.Pozisyon_y - parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 10;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 10)  //kart_2 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_3 ye dönüşüyor
            {
                #region [+] Ky_Parmak Kart 1 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle as in state 4. This time card 8's KartDegerId becomes 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_8.KartDegerId = 2;

                    Panel_1_ParmakHareket_Tip = 11;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 11)  //kart_3 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 3) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 12;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 12)  //kart_3 yukarı çıkıyor
            {
                #region [+] Ky_kart_1(bileklik 3) Kart 2 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // The finger climbs from -160 back to 240 (40 frames) and is then pinned at the
                // rest point.
                if (Ky_parmak.Pozisyon_y < 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                }
                else
                {
                    Ky_parmak.Pozisyon_y = 240;   //tam kart_3 konumu
                    Ky_parmak.Pozisyon_x = 34;    //tam kart_3 konumu
                    Panel_1_ParmakHareket_Tip = 13;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 13)  //kart_3 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 14;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 14)  //kart_3 Büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_3 Küçülüyor)
                // The finger and card 5 grow together again, as in state 2.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 15;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 15)  //kart_3 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_2 Konumuna Gidiyor ve (bileklik kart_2 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda sola doğru alta iniyor)
                // This pass moves sideways. The finger and card 5 slide left 10 per frame until
                // the finger's x is at or below -246. From 34 that takes 28 frames and lands
                // exactly on -246.
                if (Ky_parmak.Pozisyon_x > -246)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_x = Ky_kart_5.Pozisyon_x - parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 16;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 16)  //3 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_4 e dönüşüyor
            {
                #region [+] Ky_Parmak kad  3 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 5 returns to (0, 430) even though it was moved sideways, and card
                // 4's KartDegerId becomes 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_4.KartDegerId = 2;

                    Panel_1_ParmakHareket_Tip = 17;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 17)  //kart_4 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 4) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 18;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 18)  //kart_4 yukarı çıkıyor
            {
                #region [+] Ky_kart_1(bileklik 4) Kart 3 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna gele
                // The finger slides right from -246 to 34 (28 frames). Then both coordinates are
                // pinned to the rest point.
                if (Ky_parmak.Pozisyon_x < 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x + parmak_x_y_hareketlilik;
                }
                else
                {
                    Ky_parmak.Pozisyon_y = 240;   //tam kart_3 konumu
                    Ky_parmak.Pozisyon_x = 34;    //tam kart_3 konumu

                    Panel_1_ParmakHareket_Tip = 19;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 19)  //kart_4 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 20;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 20)  //kart_4 Büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_4 Küçülüyor)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 21;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 21)  //kart_4 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_4 Konumuna Gidiyor ve (bileklik Kart_3 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda sağa doğru alta iniyor)
                // The finger and card 5 slide right until the finger's x reaches 314, which takes
                // 28 frames from 34.
                if (Ky_parmak.Pozisyon_x < 314)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x + parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_x = Ky_kart_5.Pozisyon_x + parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 22;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 22)  //4 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_5 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 4 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 5 returns to (0, 430) and card 6's KartDegerId becomes 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_6.KartDegerId = 2;

                    Panel_1_ParmakHareket_Tip = 23;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 23)  //kart_5 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 5) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 24;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 24)  //kart_5 aşağı iniyor
            {
                #region [+] Ky_kart_1(bileklik 5) Kart 4 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // The finger alone drops from 240 to -160 over 40 frames, staying at x 314. It is
                // not pinned, and it stays at the lower right until state 27 brings it back.
                if (Ky_parmak.Pozisyon_y > -160)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 25;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 25)  //kart_5 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 26;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 26)  //kart_6 büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_5 Küçülüyor)
                //2. metni sarı yaptık
                Ky_Metin_2.color = new Color32(253, 253, 104, 255);

                // The second caption is set yellow on every frame of this state, before the size
                // check. This time card 9 grows with the finger.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_9.Genislik = System.Convert.ToInt32(Ky_kart_9.Genislik * 1.01);
                    Ky_kart_9.Yukseklik = System.Convert.ToInt32(Ky_kart_9.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 27;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 27)  //kart_6 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_6 Konumuna Gidiyor ve (bileklik kart_3 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda sola ve aşağıya  alta iniyor)


                // The two axes move independently: x moves left while above 34 and y moves up
                // while below 240, each by 10 per frame, and each stops on its own. From (314,
                // -160), x needs 28 frames and y needs 40, so the last 12 frames move only y. The
                // state ends when both targets are met, and card 9 is then pinned at the centre
                // cell (0, 430).
                if (Ky_parmak.Pozisyon_x > 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_9.Pozisyon_x = Ky_kart_9.Pozisyon_x - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y < 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                    Ky_kart_9.Pozisyon_y = Ky_kart_9.Pozisyon_y + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x <= 34 && Ky_parmak.Pozisyon_y >= 240)
                {
                    Ky_parmak.Pozisyon_x = 34;
                    Ky_kart_9.Pozisyon_x = 0;

                    Ky_parmak.Pozisyon_y = 240;
                    Ky_kart_9.Pozisyon_y = 430;

                    Panel_1_ParmakHareket_Tip = 28;
                }

                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 28)  //6 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_7 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 6 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle with card 9: it goes back to its own cell (280, 30) at 246×366, and card
                // 5's KartDegerId becomes 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_9.Genislik = System.Convert.ToInt32(Ky_kart_9.Genislik * 0.99);
                    Ky_kart_9.Yukseklik = System.Convert.ToInt32(Ky_kart_9.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_9.Pozisyon_x = 280;
                    Ky_kart_9.Pozisyon_y = 30;
                    Ky_kart_9.Genislik = 246;
                    Ky_kart_9.Yukseklik = 366;


                    Ky_kart_5.KartDegerId = 2;
                    Panel_1_ParmakHareket_Tip = 29;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 29)  //kart_7 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 7) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 30;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 30)  //kart_7 özel konumuna yukarı çıkıyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                // Shrinks the finger alone, as in state 7.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 31;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 31)  //kart_7 Büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_6 Küçülüyor)
                // The finger and card 5 grow together, as in state 2.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 32;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 32)  //kart_6 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_6 Konumuna Gidiyor ve (bileklik kart_5 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda alta iniyor)

                // The finger and card 5 move left and up, each axis stopping on its own. From (34,
                // 240), x needs 28 frames and y needs 40. The finger is pinned at (-246, 640) once
                // both axes have arrived.
                if (Ky_parmak.Pozisyon_x > -246)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_x = Ky_kart_5.Pozisyon_x - parmak_x_y_hareketlilik;
                }
                if (Ky_parmak.Pozisyon_y < 640)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_y = Ky_kart_5.Pozisyon_y + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x <= -246 && Ky_parmak.Pozisyon_y >= 640)
                {
                    Ky_parmak.Pozisyon_x = -246;
                    Ky_kart_5.Pozisyon_x = -280;

                    Ky_parmak.Pozisyon_y = 640;
                    Ky_kart_9.Pozisyon_y = 30;

                    Panel_1_ParmakHareket_Tip = 33;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 33)  //7 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kar_1 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 6 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 5 returns to (0, 430) with KartDegerId 1000 and jokermiktar 1, and
                // card 1's KartDegerId becomes 3.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_5.jokermiktar = 1;
                    Ky_kart_5.KartDegerId = 1000;


                    Ky_kart_1.KartDegerId = 3;

                    Panel_1_ParmakHareket_Tip = 34;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 34)  //kart_1 büyüyor
            {
                #region [+] Ky_kart_1 Kart 7 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // Grows the finger back to 195×334 while it is still at (-246, 640).
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 35;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 35)  //kart_1 asıl konumuna iniyor
            {
                #region [+] Ky_kart_1(bileklik 7) Kart 7 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // Brings the finger from (-246, 640) back to the rest point. x needs 28 frames and
                // y needs 40, each axis stopping on its own, and both are pinned once both have
                // arrived.
                if (Ky_parmak.Pozisyon_x < 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y > 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x >= 34 && Ky_parmak.Pozisyon_y <= 240)
                {
                    Ky_parmak.Pozisyon_x = 34;
                    Ky_parmak.Pozisyon_y = 240;

                    Panel_1_ParmakHareket_Tip = 36;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 36)  //kart_1 küçülüyor
            {
                #region [+] Ky_kart_1 asıl Konuma Geldi metin 3 rengi değiştiriliyor
                //metin 3 için sarı renk 
                Ky_Metin_3.color = new Color32(253, 253, 104, 255);

                // The third caption is set yellow on every frame of this shrink.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 37;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 37)  //kart_5 animasyon büyüyüp küçülüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_5 Küçülüyor)
                // The finger and card 5 grow together, as in state 2.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 38;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 38)  //kart_5(bileklik 7)  8 ye geçiyor
            {
                #region [+] Ky_kart_1 Kart_5 Konumuna Gidiyor ve (bileklik kart_1 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda alta iniyor)

                // The finger and card 5 move down and left together. From (34, 240), the axes need
                // 28 and 40 frames. Card 5 is then pinned at (-280, 30), the lower-left cell.
                if (Ky_parmak.Pozisyon_x > -246)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_x = Ky_kart_5.Pozisyon_x - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y > -160)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_y = Ky_kart_5.Pozisyon_y - parmak_x_y_hareketlilik;
                }

                // Both conditions are checked after the moves, so the step ends when both axes
                // have arrived.
                if (Ky_parmak.Pozisyon_x <= -246 && Ky_parmak.Pozisyon_y <= -160)
                {
                    Ky_parmak.Pozisyon_x = -246;
                    Ky_kart_5.Pozisyon_x = -280;

                    Ky_parmak.Pozisyon_y = -160;
                    Ky_kart_5.Pozisyon_y = 30;

                    Panel_1_ParmakHareket_Tip = 39;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 39)  //8 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_4 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 1 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 5 returns to (0, 430). Cards 5 and 7 get KartDegerId 1000, and card
                // 7's jokermiktar becomes 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_5.KartDegerId = 1000;
                    Ky_kart_7.KartDegerId = 1000;

                    Ky_kart_7.jokermiktar = 2;


                    Panel_1_ParmakHareket_Tip = 40;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 40)  //kart_7 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 8) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 41;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 41)  //kart_7 yataya doğru gidiyor
            {
                #region [+] Ky_kart_1 Kart 7 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // The finger slides right along y -160 from -246 to 314, which takes 56 frames.
                // Then both coordinates are pinned.
                if (Ky_parmak.Pozisyon_x < 314)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x + parmak_x_y_hareketlilik;
                }
                else
                {
                    Ky_parmak.Pozisyon_y = -160;   //tam kart_7 konumu
                    Ky_parmak.Pozisyon_x = 314;    //tam kart_7 konumu

                    Panel_1_ParmakHareket_Tip = 42;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 42)  //kart_7 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 43;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 43)  //kart_8 büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_7 Küçülüyor)
                // This time card 9 grows with the finger.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_9.Genislik = System.Convert.ToInt32(Ky_kart_9.Genislik * 1.01);
                    Ky_kart_9.Yukseklik = System.Convert.ToInt32(Ky_kart_9.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 44;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 44)  //kart_8 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_8 Konumuna Gidiyor ve (bileklik kart_7 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda sola ve aşağıya  alta iniyor)
                // Same move as state 27. The finger goes from (314, -160) to (34, 240), each axis
                // on its own, and card 9 is pinned at the centre cell (0, 430).
                if (Ky_parmak.Pozisyon_x > 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_9.Pozisyon_x = Ky_kart_9.Pozisyon_x - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y < 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                    Ky_kart_9.Pozisyon_y = Ky_kart_9.Pozisyon_y + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x <= 34 && Ky_parmak.Pozisyon_y >= 240)
                {
                    Ky_parmak.Pozisyon_x = 34;
                    Ky_kart_9.Pozisyon_x = 0;

                    Ky_parmak.Pozisyon_y = 240;
                    Ky_kart_9.Pozisyon_y = 430;

                    Panel_1_ParmakHareket_Tip = 45;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 45)  //8 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kart_9 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 8 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 9 returns to (280, 30) at 246×366, and card 5 gets KartDegerId 1000
                // and jokermiktar 2.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_9.Genislik = System.Convert.ToInt32(Ky_kart_9.Genislik * 0.99);
                    Ky_kart_9.Yukseklik = System.Convert.ToInt32(Ky_kart_9.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_9.Pozisyon_x = 280;
                    Ky_kart_9.Pozisyon_y = 30;
                    Ky_kart_9.Genislik = 246;
                    Ky_kart_9.Yukseklik = 366;


                    Ky_kart_5.KartDegerId = 1000;
                    Ky_kart_5.jokermiktar = 2;

                    Panel_1_ParmakHareket_Tip = 46;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 46)  //kart_9 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 9) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 47;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 47)  //kart_9 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 48;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 48)  //kart_9 büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_7 Küçülüyor)
                // The finger and card 5 grow together, as in state 2.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 1.01);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 49;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 49)  //kart_8 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_8 Konumuna Gidiyor ve (bileklik kart_5 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda alta iniyor)
                //Stage2 kart_8 parmak sol, alt e geçiyor
                if (Ky_parmak.Pozisyon_x > -246)
                {
                    // Same down-left move as state 38. It ends with the finger at (-246, -160) and
                    // card 5 pinned at (-280, 30).
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_x = Ky_kart_5.Pozisyon_x - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y > -160)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                    Ky_kart_5.Pozisyon_y = Ky_kart_5.Pozisyon_y - parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x <= -246 && Ky_parmak.Pozisyon_y <= -160)
                {
                    Ky_parmak.Pozisyon_x = -246;
                    Ky_kart_5.Pozisyon_x = -280;

                    Ky_parmak.Pozisyon_y = -160;
                    Ky_kart_5.Pozisyon_y = 30;

                    Panel_1_ParmakHareket_Tip = 50;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 50)  //kart_9 bileklik 1 değerinde olmalı
            {
                #region [+] Ky_Parmak kad 1 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor
                // Settle: card 5 returns to (0, 430) with KartDegerId 1, and card 7 gets
                // KartDegerId 1000 and jokermiktar 3.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_5.Genislik = System.Convert.ToInt32(Ky_kart_5.Genislik * 0.99);
                    Ky_kart_5.Yukseklik = System.Convert.ToInt32(Ky_kart_5.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_5.Pozisyon_x = 0;
                    Ky_kart_5.Pozisyon_y = 430;
                    Ky_kart_5.Genislik = 246;
                    Ky_kart_5.Yukseklik = 366;

                    Ky_kart_5.KartDegerId = 1;


                    Ky_kart_7.KartDegerId = 1000;
                    Ky_kart_7.jokermiktar = 3;
                    Panel_1_ParmakHareket_Tip = 51;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 51)  //kart_9 büyüyor
            {
                #region [+] Ky_kart_1(bileklik 9) Büyüyor ve Ky_Parmakla Geniş Görünüyor (bileklik)
                // Grows the finger while it sits at (-246, -160).
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 52;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 52)  //kart_9 yataya doğru gidiyor
            {
                #region [+] Ky_kart_1 Kart 8 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // The finger rises from -160 to 240 (40 frames) and stays at x -246. Nothing is
                // pinned here.
                if (Ky_parmak.Pozisyon_y < 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 53;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 53)  //kart_9 küçülüyor
            {
                #region [+] Ky_kart_1 Küçülüyor
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);
                }
                else
                {
                    Panel_1_ParmakHareket_Tip = 54;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 54)  //kart_10 büyüyüyor
            {
                #region [+] Ky_kart_1 Büyüyor ve (kart_9 Küçülüyor)
                // This time card 4, in the left middle cell (-280, 430), grows with the finger.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);

                    Ky_kart_4.Genislik = System.Convert.ToInt32(Ky_kart_4.Genislik * 1.01);
                    Ky_kart_4.Yukseklik = System.Convert.ToInt32(Ky_kart_4.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;

                    Panel_1_ParmakHareket_Tip = 55;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 55)  //kart_10 alta geçiş
            {
                #region [+] Ky_kart_1 Kart_10 Konumuna Gidiyor ve (bileklik kart_9 Ky_Parmak Sahiplendiği İçin Aşağıda Yer Alıyor aynı zamanda alta iniyor)
                // The finger and card 4 drop 10 per frame until the finger's y reaches -160 (40
                // frames). Then the finger's y is pinned at -160 and card 4's y at 30.
                if (Ky_parmak.Pozisyon_y > -160)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y - parmak_x_y_hareketlilik;
                    Ky_kart_4.Pozisyon_y = Ky_kart_4.Pozisyon_y - parmak_x_y_hareketlilik;
                }
                else
                {
                    Ky_parmak.Pozisyon_y = -160;
                    Ky_kart_4.Pozisyon_y = 30;

                    Panel_1_ParmakHareket_Tip = 56;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 56)  //9 alttaki bileklik üzerine gelince konumlanıyor ve bileklik kar_10 e dönüşüyor
            {
                #region [+] Ky_Parmak kad 6 bileklik ile tekrar buluşuyor ve (Geçiş Animasyonu Bitince) kart_1 Ky_Parmakla Bileklik üzerine konumlanıyor

                // Settle with card 4: it goes back to (-280, 430) at 246×366 with KartDegerId 1,
                // and card 7's KartDegerId becomes 5.
                if (Ky_parmak.Genislik > 160)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 0.99);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 0.99);

                    Ky_kart_4.Genislik = System.Convert.ToInt32(Ky_kart_4.Genislik * 0.99);
                    Ky_kart_4.Yukseklik = System.Convert.ToInt32(Ky_kart_4.Yukseklik * 0.99); ;
                }
                else
                {
                    Ky_kart_4.Pozisyon_x = -280;
                    Ky_kart_4.Pozisyon_y = 430;
                    Ky_kart_4.Genislik = 246;
                    Ky_kart_4.Yukseklik = 366;


                    Ky_kart_4.KartDegerId = 1;


                    Ky_kart_7.KartDegerId = 5;


                    Panel_1_ParmakHareket_Tip = 57;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 57)  //kart_1 büyüyor
            {
                #region [-]Ky_kart_1 Kart 9 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor

                //metinlerin hepsi resetleniyor
                Ky_Metin_1.color = new Color32(253, 253, 104, 0);
                Ky_Metin_2.color = new Color32(253, 253, 104, 0);
                Ky_Metin_3.color = new Color32(253, 253, 104, 0);

                // Alpha 0 keeps the yellow colour but makes each caption fully transparent. These
                // three writes repeat on every frame of this state while the finger grows.
                if (Ky_parmak.Genislik < 195)
                {
                    Ky_parmak.Genislik = System.Convert.ToInt32(Ky_parmak.Genislik * 1.01);
                    Ky_parmak.Yukseklik = System.Convert.ToInt32(Ky_parmak.Yukseklik * 1.01);
                }
                else
                {
                    Ky_parmak.Genislik = 195;
                    Ky_parmak.Yukseklik = 334;
                    Panel_1_ParmakHareket_Tip = 58;
                }
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 58)  //kart_1 asıl konumuna iniyor
            {
                #region [+] Ky_kart_1 Kart 9 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor
                // Moves the finger from (-246, -160) toward (34, 240), each axis stopping on its
                // own (28 and 40 frames). Unlike the other return moves, this state does not pin;
                // state 59 pins the finger instead.
                if (Ky_parmak.Pozisyon_x < 34)
                {
                    Ky_parmak.Pozisyon_x = Ky_parmak.Pozisyon_x + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_y < 240)
                {
                    Ky_parmak.Pozisyon_y = Ky_parmak.Pozisyon_y + parmak_x_y_hareketlilik;
                }

                if (Ky_parmak.Pozisyon_x >= 34 && Ky_parmak.Pozisyon_y >= 240)
                {
                    Panel_1_ParmakHareket_Tip = 59;
                }

                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip == 59)  //Resetlenme
            {
                #region [-]Ky_kart_1 Kart 9 Pozisyonunda konum alıyor ve Ky_Parmak kendi konumuna geliyor

                // Runs in a single frame. It clears the captions, puts the finger at rest,
                // rewrites every card's KartDegerId, jokermiktar and grid position, and then jumps
                // to state 1. Surukleme also sets this state when the user swipes back to page 1.
                Ky_Metin_1.color = new Color32(253, 253, 104, 0);
                Ky_Metin_2.color = new Color32(253, 253, 104, 0);
                Ky_Metin_3.color = new Color32(253, 253, 104, 0);

                Ky_parmak.Pozisyon_x = 34;
                Ky_parmak.Pozisyon_y = 240;


                #region [+] Resetlenmeler

                // The corner cards 1, 3, 7 and 9 get KartDegerId 1000. The edge cards 2, 4, 6 and
                // 8 and the centre card 5 get 1. Every card's jokermiktar is set to 1.
                Ky_kart_1.KartDegerId = 1000;
                Ky_kart_1.jokermiktar = 1;

                Ky_kart_3.KartDegerId = 1000;
                Ky_kart_3.jokermiktar = 1;

                Ky_kart_7.KartDegerId = 1000;
                Ky_kart_7.jokermiktar = 1;

                Ky_kart_9.KartDegerId = 1000;
                Ky_kart_9.jokermiktar = 1;

                Ky_kart_2.KartDegerId = 1;
                Ky_kart_2.jokermiktar = 1;

                Ky_kart_4.KartDegerId = 1;
                Ky_kart_4.jokermiktar = 1;

                Ky_kart_6.KartDegerId = 1;
                Ky_kart_6.jokermiktar = 1;

                Ky_kart_8.KartDegerId = 1;
                Ky_kart_8.jokermiktar = 1;

                Ky_kart_5.KartDegerId = 1;
                Ky_kart_5.jokermiktar = 1;




                //Pozisyonlar Reset
                Ky_kart_1.Pozisyon_y = 830;
                // Rows by y: cards 1 to 3 at 830, 4 to 6 at 430, and 7 to 9 at 30. The x writes
                // below set the columns: cards 1, 4 and 7 at -280, cards 2, 5 and 8 at 0, and
                // cards 3, 6 and 9 at 280. The result is a 3×3 grid with steps of 280 across and
                // 400 down, with card 5 at the centre (0, 430).
                Ky_kart_2.Pozisyon_y = 830;
                Ky_kart_3.Pozisyon_y = 830;

                Ky_kart_4.Pozisyon_y = 430;
                Ky_kart_5.Pozisyon_y = 430;
                Ky_kart_6.Pozisyon_y = 430;

                Ky_kart_7.Pozisyon_y = 30;
                Ky_kart_8.Pozisyon_y = 30;
                Ky_kart_9.Pozisyon_y = 30;


                Ky_kart_1.Pozisyon_x = -280;
                Ky_kart_4.Pozisyon_x = -280;
                Ky_kart_7.Pozisyon_x = -280;


                Ky_kart_2.Pozisyon_x = 0;
                Ky_kart_5.Pozisyon_x = 0;
                Ky_kart_8.Pozisyon_x = 0;

                Ky_kart_3.Pozisyon_x = 280;
                Ky_kart_6.Pozisyon_x = 280;
                Ky_kart_9.Pozisyon_x = 280;

                #endregion

                // Jumps to 1, not 0, so the slide-in state 0 never runs again. The finger is
                // already at rest here.
                Panel_1_ParmakHareket_Tip = 1;
                #endregion
            }
        }
    }
    /// <summary>
    /// Page 2's demo reuses Panel_1_ParmakHareket_Tip as a frame counter. On each frame that the
    /// panel sits at x 0, it lights one caption and icon pair chosen by the counter's 100-frame
    /// band, then adds 1. Pairs lit earlier stay lit, so all five are yellow from frame 400. Frames
    /// 500 to 699 change nothing, and at 700 every pair is hidden and the count restarts at 1.
    /// </summary>
    void Panel_2_ParmakHareket()
    {
        // The same exact-zero gate as on page 1: the counter does not advance while the panels are
        // dragged away.
        if (transform.Find("YP_Panel_2").GetComponent<RectTransform>().localPosition.x == 0.0f)
        {
            // Band width in frames. At 60 frames per second each band lasts about 1.7 seconds, and
            // one full cycle up to 700 takes about 11.7 seconds.
            int _deger_Sayisi = 100;
            //PARMAKLI OLAN KARTLARIN  HERBİRİ GEZİYOR
            Text Dy_Metin_1 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_1").GetComponent<Text>();
            // As on page 1, the lookup goes through the panel's Image component back to its own
            // transform. YP_Panel_2 must therefore carry an Image and have these ten names as
            // direct children.
            Image Dy_Image_1 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_1_Image").GetComponent<Image>();
            Text Dy_Metin_2 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_2").GetComponent<Text>();
            Image Dy_Image_2 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_2_Image").GetComponent<Image>();
            Text Dy_Metin_3 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_3").GetComponent<Text>();
            Image Dy_Image_3 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_3_Image").GetComponent<Image>();
            Text Dy_Metin_4 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_4").GetComponent<Text>();
            Image Dy_Image_4 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_4_Image").GetComponent<Image>();
            Text Dy_Metin_5 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_5").GetComponent<Text>();
            Image Dy_Image_5 = transform.Find("YP_Panel_2").gameObject.GetComponent<Image>().transform.Find("YP_P2_Text_5_Image").GetComponent<Image>();

            // Counter 0 occurs only right after Surukleme sets it on a left swipe. All pairs are
            // hidden, and the increment at the end moves the counter to 1 in the same frame.
            if (Panel_1_ParmakHareket_Tip == 0)  //Reset
            {
                Dy_Metin_1.color = new Color32(253, 253, 104, 0);
                Dy_Image_1.color = new Color32(253, 253, 104, 0);
                Dy_Metin_2.color = new Color32(253, 253, 104, 0);
                Dy_Image_2.color = new Color32(253, 253, 104, 0);
                Dy_Metin_3.color = new Color32(253, 253, 104, 0);
                Dy_Image_3.color = new Color32(253, 253, 104, 0);
                Dy_Metin_4.color = new Color32(253, 253, 104, 0);
                Dy_Image_4.color = new Color32(253, 253, 104, 0);
                Dy_Metin_5.color = new Color32(253, 253, 104, 0);
                Dy_Image_5.color = new Color32(253, 253, 104, 0);
            }
            else if (Panel_1_ParmakHareket_Tip > 0 && Panel_1_ParmakHareket_Tip < _deger_Sayisi)  //1.kart
            {
                #region [+] 1.Metin Sarı
                // Frames 1 to 99 light pair 1. Each later band lights one more pair without
                // clearing the earlier ones.
                Dy_Metin_1.color = new Color32(253, 253, 104, 255);
                Dy_Image_1.color = new Color32(253, 253, 104, 255);
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi && Panel_1_ParmakHareket_Tip < _deger_Sayisi * 2)  //2.kart
            {
                #region [+] 2.Metin Sarı
                Dy_Metin_2.color = new Color32(253, 253, 104, 255);
                Dy_Image_2.color = new Color32(253, 253, 104, 255);
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi * 2 && Panel_1_ParmakHareket_Tip < _deger_Sayisi * 3) //3.kart
            {
                #region [+] 3.Metin Sarı
                Dy_Metin_3.color = new Color32(253, 253, 104, 255);
                Dy_Image_3.color = new Color32(253, 253, 104, 255);
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi * 3 && Panel_1_ParmakHareket_Tip < _deger_Sayisi * 4)  //4.kart
            {
                #region [+] 4.Metin Sarı
                Dy_Metin_4.color = new Color32(253, 253, 104, 255);
                Dy_Image_4.color = new Color32(253, 253, 104, 255);
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi * 4 && Panel_1_ParmakHareket_Tip < _deger_Sayisi * 5)  //5.kart
            {
                #region [+] 5.Metin Sarı
                Dy_Metin_5.color = new Color32(253, 253, 104, 255);
                Dy_Image_5.color = new Color32(253, 253, 104, 255);
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi * 7 && Panel_1_ParmakHareket_Tip < _deger_Sayisi * 8)  //Resetlenme
            {
                #region [+] Metinler Resetleniyor
                // Reached when the counter hits 700, because the band from 500 to 699 matches no
                // branch and only counts. All pairs are hidden and the counter is set to 0, which
                // the increment below turns into 1. The next frame therefore lights pair 1 again
                // without going through the 0 branch.
                Dy_Metin_1.color = new Color32(253, 253, 104, 0);
                Dy_Image_1.color = new Color32(253, 253, 104, 0);
                Dy_Metin_2.color = new Color32(253, 253, 104, 0);
                Dy_Image_2.color = new Color32(253, 253, 104, 0);
                Dy_Metin_3.color = new Color32(253, 253, 104, 0);
                Dy_Image_3.color = new Color32(253, 253, 104, 0);
                Dy_Metin_4.color = new Color32(253, 253, 104, 0);
                Dy_Image_4.color = new Color32(253, 253, 104, 0);
                Dy_Metin_5.color = new Color32(253, 253, 104, 0);
                Dy_Image_5.color = new Color32(253, 253, 104, 0);
                Panel_1_ParmakHareket_Tip = 0;
                #endregion
            }
            else if (Panel_1_ParmakHareket_Tip >= _deger_Sayisi * 8)  //Resetlenme
            {
                // Any count of 800 or more also restarts the sequence, becoming 1 after the
                // increment.
                Panel_1_ParmakHareket_Tip = 0;
            }

            // Runs on every gated frame after whichever branch was taken, including the two reset
            // branches.
            Panel_1_ParmakHareket_Tip = Panel_1_ParmakHareket_Tip + 1;
        }
    }
    #endregion
}
