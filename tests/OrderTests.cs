/*
 * Tests donhangNew, an order board of up to six slots. A new save rolls an order whose coins and
 * open slots depend on the experience tier, and tangdh1 moves stock from managerNhaNongSan into
 * slot 1. ban ships a full order by truck and pays on its return, while huydh replaces the order
 * and starts a 60 s cooldown. Board builds on fresh PlayerPrefs or on the save as it stands, and
 * Tapper and Tap drive the donhang tap target. The key xechay reads 1 while the truck is out and 2
 * once it is back.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OrderTests
{
    /// <summary>
    /// Index 0 is unused so that slots[n] matches dhn and the PlayerPrefs keys ending in n.
    /// </summary>
    static GameObject[] slots;

    /// <summary>The order board of a new save at this experience, or of the save as it stands
    /// after a restart, started.</summary>
    static donhangNew Board(int experience = 0, bool restart = false)
    {
        // A restart keeps PlayerPrefs and only drops the scene's objects.
        if (restart) Engine.NewScene();
        else
        {
            Scene.New();
            PlayerPrefs.SetInt("kinhnghiem", experience);
        }
        Scene.Camera();
        Scene.Managers();
        var go = Scene.Obj("dialogdonhang");
        var board = go.AddComponent<donhangNew>();
        slots = new GameObject[7];
        // Each slot's children are icon, sl and sldh in that order, which is what Shown indexes;
        // slots 4 to 6 start hidden.
        for (int n = 1; n <= 6; n++)
        {
            slots[n] = Scene.Obj("dh" + n, go);
            Scene.Add<Image>("icon", slots[n]);
            Scene.Add<Text>("sl", slots[n]);
            Scene.Add<Text>("sldh", slots[n]);
            if (n > 3) slots[n].SetActive(false);
        }
        (board.dh1, board.dh2, board.dh3, board.dh4, board.dh5, board.dh6) = (slots[1], slots[2], slots[3], slots[4], slots[5], slots[6]);
        (board.o1, board.o2, board.o3) = (Scene.Sprites("o1-", 6), Scene.Sprites("o2-", 4), Scene.Sprites("o3-", 8));
        (board.o4, board.o5, board.o6) = (Scene.Sprites("o4-", 6), Scene.Sprites("o5-", 4), Scene.Sprites("o6-", 4));
        board.coin = Scene.Add<Text>("coin");
        board.nenden = Scene.Obj("nenden2");
        board.xekhong = Scene.Obj("xekhong");
        board.xecohang = Scene.Obj("xecohang");
        board.xecotien = Scene.Obj("xecotien");
        board.thongbao = Scene.Add<Text>("thongbao");
        board.thongbao.gameObject.SetActive(false);
        Engine.Step(0);
        return board;
    }

    /// <summary>
    /// Child 1 holds the wanted count and child 2 the delivered one.
    /// </summary>
    static string Shown(int slot, int child) => slots[slot].transform.GetChild(child).GetComponent<Text>().text;

    /// <summary>Marks every slot of the order as delivered.</summary>
    static void Deliver()
    {
        // Delivery is only written to PlayerPrefs; no stock is taken.
        for (int n = 1; n <= 6; n++) PlayerPrefs.SetInt("sldh" + n, PlayerPrefs.GetInt("sl" + n));
    }

    [Fact]
    public void OrderIsFilledFromStockAndShippedByTruck()
    {
        var board = Board();
        // A new save at 0 experience gets a level 1 order worth 600 to 999 coins, wanting 10 to 19
        // in slot 1.
        Assert.Equal(1, PlayerPrefs.GetInt("lvdh"));
        int coins = PlayerPrefs.GetInt("countcoin");
        Assert.InRange(coins, 600, 999);
        Assert.Equal(coins.ToString(), board.coin.text);
        int wanted = PlayerPrefs.GetInt("sl1");
        Assert.InRange(wanted, 10, 19);
        Assert.Equal(wanted.ToString(), Shown(1, 1));
        Assert.False(slots[4].activeSelf);

        var store = managerNhaNongSan.instance;
        // Both goods slot 1 may want are stocked at 30, since dh1 chooses between lua and ngo. 25
        // presses exceed the largest wanted count of 19, so delivery stops at wanted and tong
        // falls by that much only.
        store.lua = store.ngo = 30;
        for (int i = 0; i < 25; i++) board.tangdh1();
        Assert.Equal(wanted, PlayerPrefs.GetInt("sldh1"));
        Assert.Equal(wanted + "/", Shown(1, 2));
        Assert.Equal(60 - wanted, store.tong);
        Assert.Equal(30 - wanted, PlayerPrefs.GetInt(PlayerPrefs.GetInt("dh1") == 0 ? "lua" : "ngo"));

        Deliver();
        // Shipping sends the truck, closes the board, shows xecohang and clears the delivered
        // counts. The coins arrive on the 16th second along with 20 experience, and xekhong shows
        // once the truck is back.
        board.ban();
        Assert.Equal(1, PlayerPrefs.GetInt("xechay"));
        Assert.Equal(Vector3.zero, board.transform.localScale);
        Assert.True(board.xecohang.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("sldh1"));
        Scene.Steps(15);
        Assert.Equal(0, Gold.instance.tongvang);
        Engine.Step(1);
        Assert.Equal(coins, Gold.instance.tongvang);
        Assert.Equal(20, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Equal(2, PlayerPrefs.GetInt("xechay"));
        Assert.True(board.xekhong.activeSelf);
    }

    [Fact]
    public void ShippedOrderRollsTheNextOrderByExperienceTier()
    {
        // The open slots run up to level + 2: level 1 opens none of 4 to 6, level 2 opens 4, level
        // 3 opens 4 and 5, and level 4 all three.
        foreach (var (experience, level, min, max) in new[] { (0, 1, 600, 999), (600, 2, 700, 1199), (3500, 3, 800, 1499), (4100, 4, 1000, 1999) })
        {
            var board = Board(experience);
            Deliver();
            board.ban();
            Assert.Equal(level, PlayerPrefs.GetInt("lvdh"));
            Assert.InRange(PlayerPrefs.GetInt("countcoin"), min, max);
            for (int n = 4; n <= 6; n++) Assert.Equal(n <= level + 2, slots[n].activeSelf);
        }
    }

    [Fact]
    public void DeliveryStopsWhenTheStockRunsOut()
    {
        var board = Board();
        var store = managerNhaNongSan.instance;
        // With 3 of each good, five presses deliver only 3 and leave 3 of the 6 in stock.
        store.lua = store.ngo = 3;
        for (int i = 0; i < 5; i++) board.tangdh1();
        Assert.Equal(3, PlayerPrefs.GetInt("sldh1"));
        Assert.Equal(3, store.tong);
    }

    [Fact]
    public void ShortOrderSaysNotEnoughItem()
    {
        var board = Board();
        // Shipping with nothing delivered only shows the notice and leaves xechay at 2.
        board.ban();
        Assert.True(board.thongbao.gameObject.activeSelf);
        Assert.Equal("Not enough item!", board.thongbao.text);
        Assert.Equal(2, PlayerPrefs.GetInt("xechay"));
    }

    [Fact]
    public void CancelRollsANewOrderAndCoolsDownForAMinute()
    {
        var board = Board();
        // A partly filled slot is cleared by the cancel.
        PlayerPrefs.SetInt("sldh1", 4);
        board.huydh();
        Assert.Equal(1, PlayerPrefs.GetInt("huydh"));
        Assert.Equal(0, PlayerPrefs.GetInt("sldh1"));
        // huydh stays 1 through the cooldown and turns 2 on the 60th second.
        Scene.Steps(59);
        Assert.Equal(1, board.timehuy);
        Assert.Equal(1, PlayerPrefs.GetInt("huydh"));
        Engine.Step(1);
        Assert.Equal(2, PlayerPrefs.GetInt("huydh"));
    }

    [Fact]
    public void TruckRunAndCancelCooldownGoOnAfterARestart()
    {
        // From level 1 at this experience the next order is rolled at level 4, so its coins
        // (1000 to 1999) differ from the shipped ones (600 to 999).
        var board = Board(4100);
        // The shipped order's coins are read before ban rolls the next order.
        int shipped = PlayerPrefs.GetInt("countcoin");
        Deliver();
        board.ban();
        Scene.Steps(5);
        // After five seconds out, the rebuilt board still shows the truck under way. The gold
        // arrives on the 16th step after the restart, with experience 4100 + 20.
        board = Board(restart: true);
        Assert.True(board.xecohang.activeSelf);
        Scene.Steps(15);
        Assert.Equal(0, Gold.instance.tongvang);
        Engine.Step(1);
        Assert.Equal(shipped, Gold.instance.tongvang);
        Assert.Equal(4120, PlayerPrefs.GetInt("kinhnghiem"));
        var tap = Tapper(board);
        Tap(tap);
        Assert.Equal(new Vector3(1, 1, 1), board.transform.localScale);

        // The cancel cooldown also carries across a restart. After 10 s, a restart and 59 s more,
        // a tap reports 1 s left and leaves the board closed, and one more step lets it open.
        board.huydh();
        Scene.Steps(10);
        board = Board(restart: true);
        tap = Tapper(board);
        Scene.Steps(59);
        Tap(tap);
        Assert.Equal("Next oder available in 1 sec", tap.thongbao.text);
        Assert.Equal(Vector3.zero, board.transform.localScale);
        Engine.Step(1);
        Tap(tap);
        Assert.Equal(new Vector3(1, 1, 1), board.transform.localScale);
    }

    /// <summary>The board's tap target, with the board closed.</summary>
    static donhang Tapper(donhangNew board)
    {
        var tap = Scene.Obj("bangdonhang").AddComponent<donhang>();
        tap.dialog = board.gameObject;
        tap.thongbao = Scene.Add<Text>("thongbao");
        board.transform.localScale = Vector3.zero;
        return tap;
    }

    /// <summary>Presses the board and releases it endX world units to the right.</summary>
    static void Tap(donhang tap, float endX = 0)
    {
        Scene.Mouse(0, 0);
        tap.gameObject.SendMessage("OnMouseDown");
        Scene.Mouse(endX, 0);
        tap.gameObject.SendMessage("OnMouseUp");
    }

    [Fact]
    public void TappingTheBoardOpensItOrSaysWhyNot()
    {
        var board = Board();
        var tap = Tapper(board);

        // A release one unit away from the press does not open the board. A release in place does,
        // raising nenden2 and taking camera control.
        Tap(tap, 1);
        Assert.Equal(Vector3.zero, board.transform.localScale);
        Tap(tap);
        Assert.Equal(new Vector3(1, 1, 1), board.transform.localScale);
        Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("nenden2").transform.localScale);
        Assert.False(TouchCamera.instance.cam);
        // btnexitdonhang runs with a sound object present, as the shop buttons have in the dialog
        // tests.
        Scene.Add<AudioSource>("sound").gameObject.AddComponent<Sound>();
        var shop = Scene.Add<btnShop>("btnshop");
        shop.dialogdonhang = board.gameObject;
        shop.btnexitdonhang();
        Assert.Equal(Vector3.zero, board.transform.localScale);
        Assert.Equal(Vector3.zero, GameObject.Find("nenden2").transform.localScale);
        Assert.True(TouchCamera.instance.cam);
        Tap(tap);
        Assert.Equal(new Vector3(1, 1, 1), board.transform.localScale);

        // With the truck out, a tap shows the wait notice instead of the board.
        PlayerPrefs.SetInt("xechay", 1);
        Tap(tap);
        Assert.Equal("Your truck does not comeback. Please wait...", tap.thongbao.text);

        board.huydh();
        Tap(tap);
        Assert.Equal("Next oder available in 60 sec", tap.thongbao.text);
        // The notice's language follows CurrentUICulture at the time of the tap.
        CultureInfo.CurrentUICulture = new CultureInfo("vi-VN");
        Tap(tap);
        Assert.Equal("Đơn hàng kế tiếp đến trong 60 giây", tap.thongbao.text);
    }
}
