/*
 * Runs a delivery-order board of up to six slots, each asking for a random amount of one farm
 * product. Progress and rewards are kept in PlayerPrefs, so an open order survives a restart.
 * randomdhN rolls a slot's item and quantity from the experience value "kinhnghiem", and tangdhN
 * moves one unit from the stock held by managerNhaNongSan or managerWareHouse into a slot. ban
 * ships the order once every active slot is full: it starts the truck coroutine chayxe, which pays
 * out later, and rolls the next order. huydh swaps the order for a new one and starts a 60-second
 * cooldown counted by thoigianhuy. The order level "lvdh" (1 to 4) gives three active slots plus
 * one per level above 1, and Start uses it to redraw the saved order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// For each slot N, PlayerPrefs holds "dhN" (item index, used both for the sprite array oN and for
/// the item list in tangdhN), "slN" (required count) and "sldhN" (delivered count). Every check
/// reads these keys, never the fields.
/// </summary>
public class donhangNew : MonoBehaviour
{
    /// <summary>
    /// Each slot object needs three children in this order: child 0 an Image for the item sprite,
    /// child 1 a Text for the required count, and child 2 a Text for the delivered count followed
    /// by "/".
    /// </summary>
    public GameObject dh1, dh2, dh3, dh4, dh5, dh6;
    /// <summary>
    /// Indexed by the saved "dhN", so each array must hold at least one more entry than the largest
    /// index randomdhN can roll: o1 6 entries, o2 4, o3 8, o4 6, o5 4, o6 4.
    /// </summary>
    public Sprite[] o1, o2, o3, o4, o5, o6;
    /// <summary>
    /// Copies of the last rolled required counts, written in randomdhN; ban and tangdhN compare
    /// against the PlayerPrefs "slN" values instead.
    /// </summary>
    private int sl1, sl2, sl3, sl4, sl5, sl6;
    /// <summary>
    /// Shows "countcoin", the reward of the order currently on the board; it is rewritten every
    /// time an order is rolled or restored.
    /// </summary>
    public Text coin;
    /// <summary>
    /// nenden shrinks to zero scale together with the board whenever an order is shipped or
    /// cancelled; chayxe moves the truck through empty, loaded, paid and back to empty.
    /// </summary>
    public GameObject nenden, xekhong, xecohang, xecotien;
    /// <summary>
    /// Receives the localized not-enough-items message that ban shows when the order is incomplete.
    /// </summary>
    public Text thongbao;
    /// <summary>
    /// Seconds left in the cancel cooldown; set to 60 by huydh and by Start, lowered by one per
    /// tick in thoigianhuy.
    /// </summary>
    public  int timehuy;
    public static donhangNew instance;
    /// <summary>
    /// Stores this component in the static instance field; if several exist, the one whose Awake
    /// ran last is kept.
    /// </summary>
    public void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Truck run. Through the PlayerPrefs key "xechay" it stores 1 while driving and 2 when idle.
    /// When it leaves, it keeps the shipped order's "countcoin" as "coinxe". It swaps empty, loaded
    /// and paid truck objects every 8 seconds, then grants 20 experience and the kept coins, 16
    /// seconds after the start. Start runs it again after a restart while "xechay" is 1.
    /// </summary>
    IEnumerator chayxe()
    {
        // StartCoroutine runs this part at once, before ban rolls the next order. A run that Start
        // resumes keeps the coins it already holds.
        if (PlayerPrefs.GetInt("xechay") != 1)
        {
            PlayerPrefs.SetInt("coinxe", PlayerPrefs.GetInt("countcoin"));
        }
        // Written before the first yield, so a restart during either wait finds 1 here and Start
        // resumes the run; the resumed run replays both 8-second waits from the beginning.
        PlayerPrefs.SetInt("xechay", 1);
        xekhong.SetActive(false);
        xecohang.SetActive(true);
        yield return new WaitForSeconds(8.0f);
        xecohang.SetActive(false);
        xecotien.SetActive(true);
        yield return new WaitForSeconds(8.0f);
        xecotien.SetActive(false);
        xekhong.SetActive(true);
        // Rewards arrive only after both waits end; a run cut short by closing the app pays
        // nothing until the resumed run reaches this point, and then it pays the saved "coinxe".
        KinhNghiem.instance.tangexp(20);
        Gold.instance.tangvang(PlayerPrefs.GetInt("coinxe"));
        // Back to idle, so the next chayxe call captures a fresh "coinxe" from the order it ships.
        PlayerPrefs.SetInt("xechay", 2);
    }
    // Start is called before the first frame update
    void Start()
    {
        // First launch marks the truck idle, so the first chayxe call copies the reward into
        // "coinxe".
        if (!PlayerPrefs.HasKey("xechay"))
        {
            PlayerPrefs.SetInt("xechay", 2);
        }
        // No cooldown on first launch; a value of 1 means a cancel cooldown is running.
        if (!PlayerPrefs.HasKey("huydh"))
        {
            PlayerPrefs.SetInt("huydh", 2);
        }
        // A truck run or a cancel cooldown saved before a restart starts again.
        if (PlayerPrefs.GetInt("xechay") == 1)
        {
            StartCoroutine(chayxe());
        }
        if (PlayerPrefs.GetInt("huydh") == 1)
        {
            // The countdown restarts at the full 60 seconds, because only the running flag is
            // saved and timehuy is not.
            timehuy = 60;
            StartCoroutine(thoigianhuy());
        }
        // No saved level means no saved order either. Level 1 is stored, the reward is rolled as
        // 600..999 (Random.Range with int bounds leaves out the upper bound), and slots 1 to 3 are
        // rolled, which also writes their labels. The level-1 block below then redraws the same
        // values.
        if (!PlayerPrefs.HasKey("lvdh"))
        {
            PlayerPrefs.SetInt("lvdh", 1);
            PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(600, 1000));
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
            randomdh1(); randomdh2(); randomdh3();
        }
        // Each level block restores the saved order into the UI. It switches on that level's extra
        // slots, then copies the item sprite, required count and delivered count from PlayerPrefs.
        // The saved "dhN" must be a valid index into oN. Only one block runs, since "lvdh" holds a
        // single value.
        if (PlayerPrefs.GetInt("lvdh") == 1)
        {
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
            dh1.transform.GetChild(1).GetComponent<Text>().text =PlayerPrefs.GetInt("sl1").ToString();
            dh2.transform.GetChild(1).GetComponent<Text>().text =PlayerPrefs.GetInt("sl2").ToString();
            dh3.transform.GetChild(1).GetComponent<Text>().text =PlayerPrefs.GetInt("sl3").ToString();
            // Child 2 holds the delivered count plus "/" and child 1 the required count, so the
            // pair reads like "3/" beside "12".
            dh1.transform.GetChild(2).GetComponent<Text>().text =PlayerPrefs.GetInt("sldh1") + "/";
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        // Level 2 adds slot dh4, for four slots in all.
        if (PlayerPrefs.GetInt("lvdh") == 2)
        {
            dh4.SetActive(true);
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
            dh4.transform.GetChild(0).GetComponent<Image>().sprite = o4[PlayerPrefs.GetInt("dh4")];
            dh1.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl1").ToString();
            dh2.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl2").ToString();
            dh3.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl3").ToString();
            dh4.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl4").ToString();
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        // Level 3 adds dh4 and dh5, for five slots.
        if (PlayerPrefs.GetInt("lvdh") == 3)
        {
            dh4.SetActive(true);
            dh5.SetActive(true);
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
            dh4.transform.GetChild(0).GetComponent<Image>().sprite = o4[PlayerPrefs.GetInt("dh4")];
            dh5.transform.GetChild(0).GetComponent<Image>().sprite = o5[PlayerPrefs.GetInt("dh5")];
            dh1.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl1").ToString();
            dh2.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl2").ToString();
            dh3.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl3").ToString();
            dh4.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl4").ToString();
            dh5.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl5").ToString();
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        // Level 4 shows all six slots.
        if (PlayerPrefs.GetInt("lvdh") == 4)
        {
            dh4.SetActive(true);
            dh5.SetActive(true);
            dh6.SetActive(true);
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
            dh4.transform.GetChild(0).GetComponent<Image>().sprite = o4[PlayerPrefs.GetInt("dh4")];
            dh5.transform.GetChild(0).GetComponent<Image>().sprite = o5[PlayerPrefs.GetInt("dh5")];
            dh6.transform.GetChild(0).GetComponent<Image>().sprite = o6[PlayerPrefs.GetInt("dh6")];
            dh1.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl1").ToString();
            dh2.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl2").ToString();
            dh3.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl3").ToString();
            dh4.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl4").ToString();
            dh5.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl5").ToString();
            dh6.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("sl6").ToString();
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
            dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
    }
    /// <summary>
    /// Ships the current order when each active slot's delivered count equals its required count,
    /// and otherwise shows a message. The branch is picked by "lvdh", and only that level's slots
    /// are tested.
    /// </summary>
    public void ban()
    {
        if (PlayerPrefs.GetInt("lvdh") == 1)
        {
            // Equality is enough as a completeness check, because tangdhN stops adding once sldhN
            // reaches slN, so a slot never overshoots its target.
            if (PlayerPrefs.GetInt("sldh1") == PlayerPrefs.GetInt("sl1") && PlayerPrefs.GetInt("sldh2") == PlayerPrefs.GetInt("sl2") && PlayerPrefs.GetInt("sldh3") == PlayerPrefs.GetInt("sl3"))
            {
                // Scaling to zero keeps the object active; deactivating it would stop the chayxe
                // and thoigianhuy coroutines this component runs.
                nenden.transform.localScale = Vector3.zero;
                this.gameObject.transform.localScale = Vector3.zero;
                // Must come before the reroll. The part of chayxe before its first yield copies
                // "countcoin" into "coinxe", and after the reroll it would copy the next order's
                // reward instead.
                StartCoroutine(chayxe());
                // The tier checks are separate ifs, not else-if, so every tier the experience
                // reaches rolls again and the last one wins. Example: with kinhnghiem 3500 this
                // block is skipped, the 550 block rolls four slots and sets lvdh 2, then the 3190
                // block rerolls five slots and sets lvdh 3. The 4020 block is skipped, which
                // leaves a reward of 800..1499.
                if (PlayerPrefs.GetInt("kinhnghiem") < 550)
                {
                    // Below 550: three slots and a reward of 600..999.
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(600, 1000));
                    randomdh1(); randomdh2(); randomdh3();
                    PlayerPrefs.SetInt("lvdh", 1);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {

                    // From 550: four slots and a reward of 700..1199; dh4 is switched on before
                    // randomdh4 writes its labels.
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(700, 1200));
                    dh4.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4();
                    PlayerPrefs.SetInt("lvdh", 2);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    // From 3190: five slots and a reward of 800..1499.
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(800, 1500));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5();
                    PlayerPrefs.SetInt("lvdh", 3);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
                {
                    // From 4020: all six slots and a reward of 1000..1999.
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(1000, 2000));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    dh6.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5(); randomdh6();
                    PlayerPrefs.SetInt("lvdh", 4);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                TouchCamera.instance.cam = true;
            }
            else
            {
                // The Vietnamese text is used when the device language is Vietnamese, and the
                // English text otherwise.
                if (Application.systemLanguage == SystemLanguage.Vietnamese)
                {
                    thongbao.text = "Không đủ vật phẩm!";
                }
                else
                {
                    thongbao.text = "Not enough item!";
                }
                // The order is left unchanged, so the player can keep adding items and try again.
                thongbao.gameObject.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("lvdh") == 2)
        {
            // Level 2 needs slots 1 to 4 all filled.
            if (PlayerPrefs.GetInt("sldh1") == PlayerPrefs.GetInt("sl1") && PlayerPrefs.GetInt("sldh2") == PlayerPrefs.GetInt("sl2") && PlayerPrefs.GetInt("sldh3") == PlayerPrefs.GetInt("sl3") && PlayerPrefs.GetInt("sldh4") == PlayerPrefs.GetInt("sl4"))
            {
                nenden.transform.localScale = Vector3.zero;
                this.gameObject.transform.localScale = Vector3.zero;
                StartCoroutine(chayxe());
                // Only tiers from 550 up are tested here, so this branch never lowers "lvdh". With
                // 3190 or more, the later blocks override this one as at level 1.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(700, 1200));
                    dh4.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4();
                    PlayerPrefs.SetInt("lvdh", 2);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(800, 1500));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5();
                    PlayerPrefs.SetInt("lvdh", 3);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
                {
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(1000, 2000));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    dh6.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5(); randomdh6();
                    PlayerPrefs.SetInt("lvdh", 4);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                TouchCamera.instance.cam = true;
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Vietnamese)
                {
                    thongbao.text = "Không đủ vật phẩm!";
                }
                else
                {
                    thongbao.text = "Not enough item!";
                }
                thongbao.gameObject.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("lvdh") == 3)
        {
            // Level 3 needs slots 1 to 5 all filled.
            if (PlayerPrefs.GetInt("sldh1") == PlayerPrefs.GetInt("sl1") && PlayerPrefs.GetInt("sldh2") == PlayerPrefs.GetInt("sl2") && PlayerPrefs.GetInt("sldh3") == PlayerPrefs.GetInt("sl3") && PlayerPrefs.GetInt("sldh4") == PlayerPrefs.GetInt("sl4") && PlayerPrefs.GetInt("sldh5") == PlayerPrefs.GetInt("sl5"))
            {
                nenden.transform.localScale = Vector3.zero;
                this.gameObject.transform.localScale = Vector3.zero;
                StartCoroutine(chayxe());
                // Only the 3190 and 4020 tiers are tested; 4020 or more moves the board to level
                // 4.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(800, 1500));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5();
                    PlayerPrefs.SetInt("lvdh", 3);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
                {
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(1000, 2000));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    dh6.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5(); randomdh6();
                    PlayerPrefs.SetInt("lvdh", 4);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
                }
                TouchCamera.instance.cam = true;
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Vietnamese)
                {
                    thongbao.text = "Không đủ vật phẩm!";
                }
                else
                {
                    thongbao.text = "Not enough item!";
                }
                thongbao.gameObject.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetInt("lvdh") == 4)
        {
            // All six slots must match. Level 4 is the top, so the next order is always another
            // six-slot order with a reward of 1000..1999, whatever the experience.
            if (PlayerPrefs.GetInt("sldh1") == PlayerPrefs.GetInt("sl1") && PlayerPrefs.GetInt("sldh2") == PlayerPrefs.GetInt("sl2") && PlayerPrefs.GetInt("sldh3") == PlayerPrefs.GetInt("sl3") && PlayerPrefs.GetInt("sldh4") == PlayerPrefs.GetInt("sl4") && PlayerPrefs.GetInt("sldh5") == PlayerPrefs.GetInt("sl5") && PlayerPrefs.GetInt("sldh6") == PlayerPrefs.GetInt("sl6"))
            {
                TouchCamera.instance.cam = true;
                nenden.transform.localScale = Vector3.zero;
                this.gameObject.transform.localScale = Vector3.zero;
                StartCoroutine(chayxe());
                    PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(1000, 2000));
                    dh4.SetActive(true);
                    dh5.SetActive(true);
                    dh6.SetActive(true);
                    randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5(); randomdh6();
                    PlayerPrefs.SetInt("lvdh", 4);
                    coin.text = PlayerPrefs.GetInt("countcoin").ToString();
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Vietnamese)
                {
                    thongbao.text = "Không đủ vật phẩm!";
                }
                else
                {
                    thongbao.text = "Not enough item!";
                }
                thongbao.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Cancels the current order: the board closes, "huydh" is saved as 1, the 60-second cooldown
    /// starts, and a new order is rolled with the same tiers as ban, including the level-1 tier
    /// below 550. No coins or experience are granted here and no truck run starts.
    /// </summary>
    public void huydh()
    {
        TouchCamera.instance.cam = true;
        PlayerPrefs.SetInt("huydh", 1);
        this.gameObject.transform.localScale = Vector3.zero;
        nenden.transform.localScale = Vector3.zero;
        // Set before the coroutine starts, since its first tick lowers this value.
        timehuy = 60;
        StartCoroutine(thoigianhuy());
        // Same override pattern as in ban. Example: with kinhnghiem 600 this block is skipped, the
        // 550 block gives lvdh 2 and a reward of 700..1199, and the later blocks are skipped.
        if (PlayerPrefs.GetInt("kinhnghiem") < 550)
        {
            PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(600, 1000));
            randomdh1(); randomdh2(); randomdh3();
            PlayerPrefs.SetInt("lvdh", 1);
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
        {

            PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(700, 1200));
            dh4.SetActive(true);
            randomdh1(); randomdh2(); randomdh3(); randomdh4();
            PlayerPrefs.SetInt("lvdh", 2);
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
        {
            PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(800, 1500));
            dh4.SetActive(true);
            dh5.SetActive(true);
            randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5();
            PlayerPrefs.SetInt("lvdh", 3);
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
        {
            PlayerPrefs.SetInt("countcoin", UnityEngine.Random.Range(1000, 2000));
            dh4.SetActive(true);
            dh5.SetActive(true);
            dh6.SetActive(true);
            randomdh1(); randomdh2(); randomdh3(); randomdh4(); randomdh5(); randomdh6();
            PlayerPrefs.SetInt("lvdh", 4);
            coin.text = PlayerPrefs.GetInt("countcoin").ToString();
        }
    }
    /// <summary>
    /// Ticks once per second by starting a fresh coroutine for each next second instead of looping.
    /// From timehuy 60, the sixtieth tick brings it to 0 and saves "huydh" as 2, about 60 seconds
    /// after the start.
    /// </summary>
    IEnumerator thoigianhuy()
    {
        yield return new WaitForSeconds(1f);
        timehuy--;
        if (timehuy > 0)
        {
            StartCoroutine(thoigianhuy());
        }
        else
        {
            // Clears the saved flag so a later restart no longer resumes the cooldown.
            PlayerPrefs.SetInt("huydh",2);
        }
    }
    /// <summary>
    /// Rolls slot 1. It clears the delivered count, picks a required count of 10..19, then picks an
    /// item index whose range widens with kinhnghiem: below 550 it is 0..1, 550–1369 0..2,
    /// 1370–2489 0..3, and from 2490 0..5. The four experience ranges neither overlap nor leave
    /// gaps, so each call writes one index.
    /// </summary>
    public void randomdh1()
    {
        PlayerPrefs.SetInt("sldh1", 0);
        dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        sl1 = UnityEngine.Random.Range(10, 20);
        PlayerPrefs.SetInt("sl1",sl1);
        dh1.transform.GetChild(1).GetComponent<Text>().text = sl1.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") < 550)
        {
            PlayerPrefs.SetInt("dh1",UnityEngine.Random.Range(0, 2));
            // Logs the rolled index to the Unity console, in the lowest tier only.
            Debug.Log(PlayerPrefs.GetInt("dh1"));
            
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 550 && PlayerPrefs.GetInt("kinhnghiem") < 1370)
        {
            PlayerPrefs.SetInt("dh1", UnityEngine.Random.Range(0, 3));
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 1370 && PlayerPrefs.GetInt("kinhnghiem") < 2490)
        {
            PlayerPrefs.SetInt("dh1", UnityEngine.Random.Range(0, 4));
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
        {
            PlayerPrefs.SetInt("dh1", UnityEngine.Random.Range(0, 6));
            dh1.transform.GetChild(0).GetComponent<Image>().sprite = o1[PlayerPrefs.GetInt("dh1")];
        }
    }
    /// <summary>
    /// Rolls slot 2 with a required count of 5..7. The item index is 0..1 below 550, 0..2 from 550
    /// to 1369, and 0..3 from 1370.
    /// </summary>
    public void randomdh2()
    {
        PlayerPrefs.SetInt("sldh2", 0);
        dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
        sl2 = UnityEngine.Random.Range(5, 8);
        PlayerPrefs.SetInt("sl2", sl2);
        dh2.transform.GetChild(1).GetComponent<Text>().text = sl2.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") < 550)
        {
            PlayerPrefs.SetInt("dh2", UnityEngine.Random.Range(0, 2));
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 550 && PlayerPrefs.GetInt("kinhnghiem") < 1370)
        {
            PlayerPrefs.SetInt("dh2", UnityEngine.Random.Range(0, 3));
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
        {
            PlayerPrefs.SetInt("dh2", UnityEngine.Random.Range(0, 4));
            dh2.transform.GetChild(0).GetComponent<Image>().sprite = o2[PlayerPrefs.GetInt("dh2")];
        }
    }
    /// <summary>
    /// Rolls slot 3 with a required count of 2..3. The item index is 0..3 below 1370 and 0..7 from
    /// 1370, so o3 needs eight sprites.
    /// </summary>
    public void randomdh3()
    {
        PlayerPrefs.SetInt("sldh3", 0);
        dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        sl3 = UnityEngine.Random.Range(2, 4);
        PlayerPrefs.SetInt("sl3", sl3);
        dh3.transform.GetChild(1).GetComponent<Text>().text = sl3.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") < 1370)
        {
            PlayerPrefs.SetInt("dh3", UnityEngine.Random.Range(0, 4));
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
        {
            PlayerPrefs.SetInt("dh3", UnityEngine.Random.Range(0, 8));
            dh3.transform.GetChild(0).GetComponent<Image>().sprite = o3[PlayerPrefs.GetInt("dh3")];
        }
    }
    /// <summary>
    /// Rolls slot 4 with a required count of 2..3. The item index is 0..3 from 550 to 1369 and 0..5
    /// from 1370. Below 550 no index is written and the old "dh4" and sprite stay; ban and huydh
    /// call this only from the 550 tier up.
    /// </summary>
    public void randomdh4()
    {
        PlayerPrefs.SetInt("sldh4", 0);
        dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        sl4 = UnityEngine.Random.Range(2, 4);
        PlayerPrefs.SetInt("sl4", sl4);
        dh4.transform.GetChild(1).GetComponent<Text>().text = sl4.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") >= 550 && PlayerPrefs.GetInt("kinhnghiem") < 1370)
        {
            PlayerPrefs.SetInt("dh4", UnityEngine.Random.Range(0, 4));
            dh4.transform.GetChild(0).GetComponent<Image>().sprite = o4[PlayerPrefs.GetInt("dh4")];
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
        {
            PlayerPrefs.SetInt("dh4", UnityEngine.Random.Range(0, 6));
            dh4.transform.GetChild(0).GetComponent<Image>().sprite = o4[PlayerPrefs.GetInt("dh4")];
        }
    }
    /// <summary>
    /// Rolls slot 5. Random.Range(2, 3) with int bounds always returns 2, so the required count is
    /// fixed at 2. An item index of 0..3 is written only from 3190, the lowest tier at which ban
    /// and huydh call this.
    /// </summary>
    public void randomdh5()
    {
        PlayerPrefs.SetInt("sldh5", 0);
        dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
        sl5 = UnityEngine.Random.Range(2, 3);
        PlayerPrefs.SetInt("sl5", sl5);
        dh5.transform.GetChild(1).GetComponent<Text>().text = sl5.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
        {
            PlayerPrefs.SetInt("dh5", UnityEngine.Random.Range(0, 4));
            dh5.transform.GetChild(0).GetComponent<Image>().sprite = o5[PlayerPrefs.GetInt("dh5")];
        }
    }
    /// <summary>
    /// Rolls slot 6 with a required count of 1..2. An item index of 0..3 is written only from 4020,
    /// the only tier that calls this.
    /// </summary>
    public void randomdh6()
    {
        PlayerPrefs.SetInt("sldh6", 0);
        dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
        sl6 = UnityEngine.Random.Range(1, 3);
        PlayerPrefs.SetInt("sl6", sl6);
        dh6.transform.GetChild(1).GetComponent<Text>().text = sl6.ToString();
        if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
        {
            PlayerPrefs.SetInt("dh6", UnityEngine.Random.Range(0, 4));
            dh6.transform.GetChild(0).GetComponent<Image>().sprite = o6[PlayerPrefs.GetInt("dh6")];
        }
    }
    /// <summary>
    /// Moves one unit of slot 1's item from managerNhaNongSan stock into the order per call. Index
    /// 0 is lua, 1 ngo, 2 dua, 3 khoai, 4 mia and 5 cachua. A unit moves only while stock is above
    /// zero and the delivered count is below the required count, so sldh1 stops at sl1.
    /// </summary>
    public void tangdh1()
    {
        // The blocks are separate ifs, but "dh1" matches one index at most, so at most one unit
        // moves per call.
        if (PlayerPrefs.GetInt("dh1") == 0 && managerNhaNongSan.instance.lua > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.lua--;
            // Writes the lowered stock to the PlayerPrefs key of the same name.
            PlayerPrefs.SetInt("lua", managerNhaNongSan.instance.lua);
            // Refreshes only the delivered label; the required label keeps its rolled value.
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
        if (PlayerPrefs.GetInt("dh1") == 1 && managerNhaNongSan.instance.ngo > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.ngo--;
            PlayerPrefs.SetInt("ngo", managerNhaNongSan.instance.ngo);
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
        if (PlayerPrefs.GetInt("dh1") == 2 && managerNhaNongSan.instance.dua > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.dua--;
            PlayerPrefs.SetInt("dua", managerNhaNongSan.instance.dua);
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
        if (PlayerPrefs.GetInt("dh1") == 3 && managerNhaNongSan.instance.khoai > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.khoai--;
            PlayerPrefs.SetInt("khoai", managerNhaNongSan.instance.khoai);
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
        if (PlayerPrefs.GetInt("dh1") == 4 && managerNhaNongSan.instance.mia > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.mia--;
            PlayerPrefs.SetInt("mia", managerNhaNongSan.instance.mia);
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
        if (PlayerPrefs.GetInt("dh1") == 5 && managerNhaNongSan.instance.cachua > 0 && PlayerPrefs.GetInt("sldh1") < PlayerPrefs.GetInt("sl1"))
        {
            PlayerPrefs.SetInt("sldh1", PlayerPrefs.GetInt("sldh1") + 1);
            managerNhaNongSan.instance.cachua--;
            PlayerPrefs.SetInt("cachua", managerNhaNongSan.instance.cachua);
            dh1.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh1") + "/";
        }
    }
    /// <summary>
    /// Same rule as tangdh1 for slot 2: index 0 is tao, 1 egg, 2 dao and 3 le, one unit per call,
    /// capped by stock and by sl2.
    /// </summary>
    public void tangdh2()
    {
        if (PlayerPrefs.GetInt("dh2") == 0 && managerNhaNongSan.instance.tao > 0 && PlayerPrefs.GetInt("sldh2") < PlayerPrefs.GetInt("sl2"))
        {
            PlayerPrefs.SetInt("sldh2", PlayerPrefs.GetInt("sldh2") + 1);
            managerNhaNongSan.instance.tao--;
            PlayerPrefs.SetInt("tao", managerNhaNongSan.instance.tao);
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
        }
        if (PlayerPrefs.GetInt("dh2") == 1 && managerNhaNongSan.instance.egg > 0 && PlayerPrefs.GetInt("sldh2") < PlayerPrefs.GetInt("sl2"))
        {
            PlayerPrefs.SetInt("sldh2", PlayerPrefs.GetInt("sldh2") + 1);
            managerNhaNongSan.instance.egg--;
            PlayerPrefs.SetInt("egg", managerNhaNongSan.instance.egg);
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
        }
        if (PlayerPrefs.GetInt("dh2") == 2 && managerNhaNongSan.instance.dao > 0 && PlayerPrefs.GetInt("sldh2") < PlayerPrefs.GetInt("sl2"))
        {
            PlayerPrefs.SetInt("sldh2", PlayerPrefs.GetInt("sldh2") + 1);
            managerNhaNongSan.instance.dao--;
            PlayerPrefs.SetInt("dao", managerNhaNongSan.instance.dao);
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
        }
        if (PlayerPrefs.GetInt("dh2") == 3 && managerNhaNongSan.instance.le > 0 && PlayerPrefs.GetInt("sldh2") < PlayerPrefs.GetInt("sl2"))
        {
            PlayerPrefs.SetInt("sldh2", PlayerPrefs.GetInt("sldh2") + 1);
            managerNhaNongSan.instance.le--;
            PlayerPrefs.SetInt("le", managerNhaNongSan.instance.le);
            dh2.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh2") + "/";
        }
    }
    /// <summary>
    /// Same rule for slot 3: indices 0 to 3 are banhmi1 to banhmi4, then 4 applepie, 5 cookies, 6
    /// cupcake and 7 pancake.
    /// </summary>
    public void tangdh3()
    {
        if (PlayerPrefs.GetInt("dh3") == 0 && managerNhaNongSan.instance.banhmi1 > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.banhmi1--;
            PlayerPrefs.SetInt("banhmi1", managerNhaNongSan.instance.banhmi1);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 1 && managerNhaNongSan.instance.banhmi2 > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.banhmi2--;
            PlayerPrefs.SetInt("banhmi2", managerNhaNongSan.instance.banhmi2);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 2 && managerNhaNongSan.instance.banhmi3 > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.banhmi3--;
            PlayerPrefs.SetInt("banhmi3", managerNhaNongSan.instance.banhmi3);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 3 && managerNhaNongSan.instance.banhmi4 > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.banhmi4--;
            PlayerPrefs.SetInt("banhmi4", managerNhaNongSan.instance.banhmi4);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 4 && managerNhaNongSan.instance.applepie > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.applepie--;
            PlayerPrefs.SetInt("applepie", managerNhaNongSan.instance.applepie);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 5 && managerNhaNongSan.instance.cookies > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.cookies--;
            PlayerPrefs.SetInt("cookies", managerNhaNongSan.instance.cookies);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 6 && managerNhaNongSan.instance.cupcake > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.cupcake--;
            PlayerPrefs.SetInt("cupcake", managerNhaNongSan.instance.cupcake);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
        if (PlayerPrefs.GetInt("dh3") == 7 && managerNhaNongSan.instance.pancake > 0 && PlayerPrefs.GetInt("sldh3") < PlayerPrefs.GetInt("sl3"))
        {
            PlayerPrefs.SetInt("sldh3", PlayerPrefs.GetInt("sldh3") + 1);
            managerNhaNongSan.instance.pancake--;
            PlayerPrefs.SetInt("pancake", managerNhaNongSan.instance.pancake);
            dh3.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh3") + "/";
        }
    }
    /// <summary>
    /// Same rule for slot 4: index 0 is cheese, 1 milk, 2 applemilk, 3 peachmilk, 4 matong1 and 5
    /// matong2.
    /// </summary>
    public void tangdh4()
    {
        if (PlayerPrefs.GetInt("dh4") == 0 && managerNhaNongSan.instance.cheese > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.cheese--;
            PlayerPrefs.SetInt("cheese", managerNhaNongSan.instance.cheese);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
        if (PlayerPrefs.GetInt("dh4") == 1 && managerNhaNongSan.instance.milk > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.milk--;
            PlayerPrefs.SetInt("milk", managerNhaNongSan.instance.milk);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
        if (PlayerPrefs.GetInt("dh4") == 2 && managerNhaNongSan.instance.applemilk > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.applemilk--;
            PlayerPrefs.SetInt("applemilk", managerNhaNongSan.instance.applemilk);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
        if (PlayerPrefs.GetInt("dh4") == 3 && managerNhaNongSan.instance.peachmilk > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.peachmilk--;
            PlayerPrefs.SetInt("peachmilk", managerNhaNongSan.instance.peachmilk);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
        if (PlayerPrefs.GetInt("dh4") == 4 && managerNhaNongSan.instance.matong1 > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.matong1--;
            PlayerPrefs.SetInt("matong1", managerNhaNongSan.instance.matong1);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
        if (PlayerPrefs.GetInt("dh4") == 5 && managerNhaNongSan.instance.matong2 > 0 && PlayerPrefs.GetInt("sldh4") < PlayerPrefs.GetInt("sl4"))
        {
            PlayerPrefs.SetInt("sldh4", PlayerPrefs.GetInt("sldh4") + 1);
            managerNhaNongSan.instance.matong2--;
            PlayerPrefs.SetInt("matong2", managerNhaNongSan.instance.matong2);
            dh4.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh4") + "/";
        }
    }

    /// <summary>
    /// Same rule for slot 5: index 1 is toastduck, 2 grillpig and 3 grillsheep. Index 0 takes from
    /// managerWareHouse.sugar instead.
    /// </summary>
    public void tangdh5()
    {
        if (PlayerPrefs.GetInt("dh5") == 0 && managerWareHouse.instance.sugar > 0 && PlayerPrefs.GetInt("sldh5") < PlayerPrefs.GetInt("sl5"))
        {
            PlayerPrefs.SetInt("sldh5", PlayerPrefs.GetInt("sldh5") + 1);
            // The sugar decrement goes through managerWareHouse.giamduong, not through a direct
            // field change and PlayerPrefs write as in the other blocks.
            managerWareHouse.instance.giamduong();
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
        }
        if (PlayerPrefs.GetInt("dh5") == 1 && managerNhaNongSan.instance.toastduck > 0 && PlayerPrefs.GetInt("sldh5") < PlayerPrefs.GetInt("sl5"))
        {
            PlayerPrefs.SetInt("sldh5", PlayerPrefs.GetInt("sldh5") + 1);
            managerNhaNongSan.instance.toastduck--;
            PlayerPrefs.SetInt("toastduck", managerNhaNongSan.instance.toastduck);
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
        }
        if (PlayerPrefs.GetInt("dh5") == 2 && managerNhaNongSan.instance.grillpig > 0 && PlayerPrefs.GetInt("sldh5") < PlayerPrefs.GetInt("sl5"))
        {
            PlayerPrefs.SetInt("sldh5", PlayerPrefs.GetInt("sldh5") + 1);
            managerNhaNongSan.instance.grillpig--;
            PlayerPrefs.SetInt("grillpig", managerNhaNongSan.instance.grillpig);
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
        }
        if (PlayerPrefs.GetInt("dh5") == 3 && managerNhaNongSan.instance.grillsheep > 0 && PlayerPrefs.GetInt("sldh5") < PlayerPrefs.GetInt("sl5"))
        {
            PlayerPrefs.SetInt("sldh5", PlayerPrefs.GetInt("sldh5") + 1);
            managerNhaNongSan.instance.grillsheep--;
            PlayerPrefs.SetInt("grillsheep", managerNhaNongSan.instance.grillsheep);
            dh5.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh5") + "/";
        }
    }

    /// <summary>
    /// Same rule for slot 6: indices 0 to 3 are pizza1 to pizza4, one unit per call, capped by
    /// stock and by sl6.
    /// </summary>
    public void tangdh6()
    {
        if (PlayerPrefs.GetInt("dh6") == 0 && managerNhaNongSan.instance.pizza1 > 0 && PlayerPrefs.GetInt("sldh6") < PlayerPrefs.GetInt("sl6"))
        {
            PlayerPrefs.SetInt("sldh6", PlayerPrefs.GetInt("sldh6") + 1);
            managerNhaNongSan.instance.pizza1--;
            PlayerPrefs.SetInt("pizza1", managerNhaNongSan.instance.pizza1);
            dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
        }
        if (PlayerPrefs.GetInt("dh6") == 1 && managerNhaNongSan.instance.pizza2 > 0 && PlayerPrefs.GetInt("sldh6") < PlayerPrefs.GetInt("sl6"))
        {
            PlayerPrefs.SetInt("sldh6", PlayerPrefs.GetInt("sldh6") + 1);
            managerNhaNongSan.instance.pizza2--;
            PlayerPrefs.SetInt("pizza2", managerNhaNongSan.instance.pizza2);
            dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
        }
        if (PlayerPrefs.GetInt("dh6") == 2 && managerNhaNongSan.instance.pizza3 > 0 && PlayerPrefs.GetInt("sldh6") < PlayerPrefs.GetInt("sl6"))
        {
            PlayerPrefs.SetInt("sldh6", PlayerPrefs.GetInt("sldh6") + 1);
            managerNhaNongSan.instance.pizza3--;
            PlayerPrefs.SetInt("pizza3", managerNhaNongSan.instance.pizza3);
            dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
        }
        if (PlayerPrefs.GetInt("dh6") == 3 && managerNhaNongSan.instance.pizza4 > 0 && PlayerPrefs.GetInt("sldh6") < PlayerPrefs.GetInt("sl6"))
        {
            PlayerPrefs.SetInt("sldh6", PlayerPrefs.GetInt("sldh6") + 1);
            managerNhaNongSan.instance.pizza4--;
            PlayerPrefs.SetInt("pizza4", managerNhaNongSan.instance.pizza4);
            dh6.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("sldh6") + "/";
        }
    }
}
