/*
 * Sells a lucky box for gems or for a saved box count, and each open makes three weighted reward
 * draws. The weights live in PlayerPrefs under nameOfProbability plus the reward index and work
 * like a deck: each draw takes one from the chosen reward's weight, so in a cycle where no reward
 * gets capped, each reward comes up as many times as its seeded weight. The draw counter under
 * nameOfTime ends the cycle and reseeds the weights from newSX times Boiso. KiemTra removes capped
 * rewards, and JalnolioUng shows each draw in display slot countGift, which the open methods step
 * from 0 to 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenLuckyBox : MonoBehaviour
{

    /// <summary>
    /// Box kind, 0 to 4; only types 0 and 1 log events or read a stored box count.
    /// </summary>
    public int typeBox;
    /// <summary>
    /// One frame per draw slot, indexed by countGift.
    /// </summary>
    public Image[] anhKhung = new Image[3];
    /// <summary>
    /// Frame sprites by reward tier: 0 for rewards 0 to 4, 1 for rewards 5 to 11, 2 for the rest.
    /// </summary>
    public Sprite[] anhKhungGoc;
    public GameObject buymore2;
    public BoxLucKy box;
    public GameObject Show;
    public UIcontroler UI;

    void OnEnable()
    {
        // Refreshes the box counts each time the panel is shown.
        UI.UpdateLuckyBox();
    }
    /// <summary>
    /// Slot for the current draw. It must stay in 0 to 2 while drawing, because anhKhung, box.image
    /// and box.text are indexed by it.
    /// </summary>
    int countGift = 0;
    int gemUseForBox;
    string countBoxKey;

    public void OpenLuckyNormalBox()
    {
        // Pays GemCanDung from the saved gem balance. With too few gems nothing is drawn, and
        // buymore2 is shown instead.
        if (PlayerPrefs.GetInt("gem") >= GemCanDung)
        {
            PlayerPrefs.SetInt("gem", PlayerPrefs.GetInt("gem") - GemCanDung);

            for (int i = 0; i < 3; i++)
            {
                CickRD();

                countGift++;
            }
            // Reset so the next open fills display slots from 0 again. JalnolioUng uses countGift as
            // the slot index.
            countGift = 0;
            switch (typeBox)
            {
                case 0:
                    box.SetSTT(0);
                    CC_Interface.Current.LogEventString("OpenNomalBox");
                    // Adds a fixed 10 for type 0 or 30 for type 1, not GemCanDung, then logs the
                    // running total.
                    PlayerPrefs.SetInt("gemUseForBox", PlayerPrefs.GetInt("gemUseForBox") + 10);
                    CC_Interface.Current.LogEventInt("gemUseForBox", PlayerPrefs.GetInt("gemUseForBox"));
                    break;
                case 1:
                    box.SetSTT(1);
                    CC_Interface.Current.LogEventString("OpenEpicBox");
                    PlayerPrefs.SetInt("gemUseForBox", PlayerPrefs.GetInt("gemUseForBox") + 30);
                    CC_Interface.Current.LogEventInt("gemUseForBox", PlayerPrefs.GetInt("gemUseForBox"));
                    break;
                case 2:
                    box.SetSTT(2);
                    break;
                case 3:
                    box.SetSTT(3);
                    break;
                case 4:
                    box.SetSTT(4);
                    break;
            }
            Show.gameObject.SetActive(true);
        }
        else
        {
            buymore2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens a box by spending one from the stored count for the current type instead of gems. Only
    /// types 0 and 1 assign countBoxKey here.
    /// </summary>
    public void KiemTraSLBox()
    {
        switch (typeBox)
        {
            case 0:
                countBoxKey = "CountNormalBox";
                break;
            case 1:
                countBoxKey = "CountEpicBox";
                break;
            case 2:

                break;
            case 3:

                break;
            case 4:

                break;

        }

        // With no boxes left, only the UI refresh below runs.
        if (PlayerPrefs.GetInt(countBoxKey) > 0)
        {
            PlayerPrefs.SetInt(countBoxKey, PlayerPrefs.GetInt(countBoxKey) - 1);

            for (int i = 0; i < 3; i++)
            {
                CickRD();

                countGift++;
            }
            countGift = 0;
            // Unlike the gem path, this path logs no analytics events.
            switch (typeBox)
            {
                case 0:
                    box.SetSTT(0);

                    break;
                case 1:
                    box.SetSTT(1);
                    break;
                case 2:

                    break;
                case 3:

                    break;
                case 4:

                    break;
            }
            Show.gameObject.SetActive(true);
        }

        UI.UpdateLuckyBox();


    }


    public GameObject Alltext;
    int soluong;

    /// <summary>
    /// Order matters: KiemTra runs before seeding, so a capped reward's zeroed newSX entry seeds a
    /// missing key as 0. tong is set afterwards from newSX, overwriting anything KiemTra
    /// subtracted.
    /// </summary>
    void Start()
    {
        soluong = newSX.Length;
        count = new int[soluong];
        congdon = new float[soluong + 1];
        congdon1 = new float[soluong + 1];

        KiemTra();

        for (int i = 0; i < soluong; i++)
        {
            if (!PlayerPrefs.HasKey(nameOfProbability + i))
            {
                // The cast applies to newSX[i] before the multiply, so fractions are dropped: 2.7
                // with Boiso 10 seeds 20. Existing keys are kept, so weights carry over between
                // sessions.
                PlayerPrefs.SetInt(nameOfProbability + i, (int)newSX[i] * Boiso);
            }
        }

        Congdon(newSX, congdon);
        // Cycle length is the truncated sum of newSX times Boiso; newSX {3,2} with Boiso 10 gives
        // 50.
        tong = Boiso * (int)congdon[soluong];
        Congdon(nameOfProbability, congdon1);

        if (Alltext != null)
        {
            All = new Text[soluong];
            for (int i = 0; i < soluong; i++)
            {
                // Alltext needs at least soluong children, each with a Text.
                All[i] = Alltext.transform.GetChild(i).GetComponent<Text>();
                All[i].text = count[i] + "";
            }
        }
        UpdateCount();
    }

    /// <summary>
    /// Fills cuoi with running totals, so cuoi[0] stays 0 and cuoi[i+1] minus cuoi[i] is reward i's
    /// weight; weights {30,20,0,10} give {0,30,50,50,60}.
    /// </summary>
    void Congdon(float[] dau, float[] cuoi)
    {
        for (int i = 0; i < soluong; i++)
        {

            cuoi[i + 1] = cuoi[i] + dau[i];
        }
    }
    /// <summary>
    /// Same running totals, read from the stored weights instead of newSX.
    /// </summary>
    void Congdon(string prefix, float[] cuoi)
    {
        for (int i = 0; i < soluong; i++)
        {

            cuoi[i + 1] = cuoi[i] + PlayerPrefs.GetInt(prefix + i);
        }
    }

    private Text[] All;
    /// <summary>
    /// Rewards drawn per reward in this session only; the array is rebuilt in Start and never
    /// saved.
    /// </summary>
    private int[] count;
    [SerializeField]
    private float[] congdon;
    [SerializeField]
    private float[] congdon1;

    private float randomValue;

    [SerializeField] private int tong = 0;

    public void CickRD()
    {


        // Draws in [0, total stored weight) and lets Check map it to a reward: with the totals
        // above, 52 falls in [50,60) and picks index 3. A zero-weight reward has an empty range
        // and can't be chosen.
        randomValue = Random.Range(0f, congdon1[soluong]);
        Check(randomValue, congdon1);
        print("SoluongMohop   " + nameOfTime + "   " + PlayerPrefs.GetInt(nameOfTime));
        // The cycle is complete, so the draw count and all weights go back to their seeded values.
        // A count saved past a cycle that capped rewards have since shortened also ends it.
        if (PlayerPrefs.GetInt(nameOfTime) >= tong)
        {


            PlayerPrefs.SetInt(nameOfTime, 0);
            for (int i = 0; i < soluong; i++)
            {
                PlayerPrefs.SetInt(nameOfProbability + i, (int)newSX[i] * Boiso);
            }
        }
        // Rebuilds the totals because the draw or the reset changed the stored weights.
        Congdon(nameOfProbability, congdon1);
        UpdateCount();
    }

    private void NhanPhanThuong(int index)
    {
        count[index]++;
        PlayerPrefs.SetInt(tenPhanThuong[index], PlayerPrefs.GetInt(tenPhanThuong[index]) + soLuongPhanThuong[index]);
        Done_GameController.Current.UpdateGold();
        Done_GameController.Current.Updatequa();

        // Takes one from the drawn reward's weight, like removing a card from the deck.
        if (congdon1[newSX.Length] > 0)
        {
            PlayerPrefs.SetInt(nameOfProbability + index, PlayerPrefs.GetInt(nameOfProbability + index) - 1);
        }


        // Re-checks caps right after the reward amount grows, so a reward that reaches its limit
        // is out of the next draw.
        KiemTra();

        JalnolioUng(index);
    }

    void KiemTra()
    {
        // Each cap check runs only when the reward list is long enough to have that index.
        if (tenPhanThuong.Length > 12)
        {
            // Reaching the count, or the type key merely existing, removes this reward. Both the
            // seed value and the stored weight become 0, and the weight left leaves the cycle.
            if (PlayerPrefs.GetInt(tenPhanThuong[12]) >= 5 || PlayerPrefs.HasKey("type2"))
            {
                newSX[12] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 12);
                PlayerPrefs.SetInt(nameOfProbability + 12, 0);
            }
        }
        if (tenPhanThuong.Length > 13)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[13]) >= 7 || PlayerPrefs.HasKey("type4"))
            {
                newSX[13] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 13);
                PlayerPrefs.SetInt(nameOfProbability + 13, 0);
            }
        }
        if (tenPhanThuong.Length > 14)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[14]) >= 10 || PlayerPrefs.HasKey("type6"))
            {
                newSX[14] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 14);
                PlayerPrefs.SetInt(nameOfProbability + 14, 0);
            }
        }
        if (tenPhanThuong.Length > 17)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[17]) >= 6 || PlayerPrefs.HasKey("type0"))
            {
                newSX[17] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 17);
                PlayerPrefs.SetInt(nameOfProbability + 17, 0);
            }
        }
        if (tenPhanThuong.Length > 18)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[18]) >= 6 || PlayerPrefs.HasKey("type1"))
            {
                newSX[18] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 18);
                PlayerPrefs.SetInt(nameOfProbability + 18, 0);
            }
        }
        if (tenPhanThuong.Length > 19)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[19]) >= 8 || PlayerPrefs.HasKey("type3"))
            {
                newSX[19] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 19);
                PlayerPrefs.SetInt(nameOfProbability + 19, 0);
            }
        }
        if (tenPhanThuong.Length > 20)
        {
            if (PlayerPrefs.GetInt(tenPhanThuong[20]) >= 9 || PlayerPrefs.HasKey("type5"))
            {
                newSX[20] = 0;
                tong -= PlayerPrefs.GetInt(nameOfProbability + 20);
                PlayerPrefs.SetInt(nameOfProbability + 20, 0);
            }
        }

    }
    float tile = 0;
    /// <summary>
    /// Fills slot countGift with the reward's frame tier, icon, scale and amount text.
    /// </summary>
    private void JalnolioUng(int index)
    {
        if (0 <= index && index < 5)
        {
            anhKhung[countGift].sprite = anhKhungGoc[0];
        }
        else if (5 <= index && index < 12)
        {
            anhKhung[countGift].sprite = anhKhungGoc[1];
        }
        else
        {
            anhKhung[countGift].sprite = anhKhungGoc[2];
        }
        // box.anh is indexed by reward index, so it needs an entry for every reward.
        box.image[countGift].sprite = box.anh[index];
        box.image[countGift].SetNativeSize();

        // Icon scale by reward index; indices above 16 use 0.5.
        switch (index)
        {
            case 0:
                tile = 1f;

                break;
            case 1:
                tile = 1f;

                break;
            case 2:
                tile = 0.4f;

                break;
            case 3:
                tile = 0.4f;

                break;
            case 4:
                tile = 0.4f;

                break;
            case 5:
                tile = 0.4f;

                break;
            case 6:
                tile = 0.4f;

                break;
            case 7:
                tile = 0.7f;

                break;
            case 8:
                tile = 0.4f;

                break;
            case 9:
                tile = 0.4f;

                break;
            case 10:
                tile = 0.4f;

                break;
            case 11:
                tile = 0.4f;

                break;
            case 12:
                tile = 0.5f;

                break;
            case 13:
                tile = 0.5f;

                break;
            case 14:
                tile = 0.5f;

                break;
            case 15:
                tile = 0.5f;

                break;
            case 16:
                tile = 0.5f;

                break;
            default:
                tile = 0.5f;

                break;


        }
        // The scale is set on every draw because slots are reused on each open.
        box.image[countGift].gameObject.transform.localScale = Vector3.one * tile;


        box.text[countGift].text = "+ " + soLuongPhanThuong[index];

    }

    /// <summary>
    /// Scans the ranges in order and grants the first one that holds value. If none matches, as
    /// when every weight is 0 and the draw returns 0, nothing is granted.
    /// </summary>
    private void Check(float value, float[] congdon2)
    {
        for (int i = 0; i < congdon2.Length - 1; i++)
        {
            if (value >= congdon2[i] && value < congdon2[i + 1])
            {
                NhanPhanThuong(i);
                break;
            }
        }
        // The counter advances once per draw, even when no reward matched.
        PlayerPrefs.SetInt(nameOfTime, PlayerPrefs.GetInt(nameOfTime) + 1);


    }
    public int GemCanDung;
    public string nameOfProbability;

    public string nameOfTime;
    public int Boiso;

    /// <summary>
    /// KiemTra reads up to index 20, so these need 21 entries to check every cap.
    /// </summary>
    public int[] soLuongPhanThuong = new int[21];
    public string[] tenPhanThuong = new string[21];
    public float[] newSX;
    public Text so;

    /// <summary>
    /// Shows the per-reward counts and the draw count of the current cycle.
    /// </summary>
    private void UpdateCount()
    {
        if (Alltext != null)
        {
            for (int i = 0; i < soluong; i++)
            {
                All[i].text = count[i] + "";

            }
        }
        if (so != null)
        {
            so.text = PlayerPrefs.GetInt(nameOfTime) + "";
        }
    }
}
