/*
 * Drives the game's dialog and button components through small scenes built with Scene. Handlers
 * are called directly or by SendMessage, and the clock is advanced with Engine.Step. Results are
 * read from scales, active flags, PlayerPrefs, Gold.instance and TouchCamera.instance.cam. Every
 * test starts with Scene.New, directly or through a helper, so objects and saved values from an
 * earlier test do not carry over. The static fields click and popup are filled by Shop and Popup
 * and then read by Click and IconsShown, so those builders must run first within a test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class DialogTests
{
    [Fact]
    public void ItemDraggedOutOfTheMenuGoesIntoTheWorldAndIsRemovedOnRelease()
    {
        // The camera fixes how Scene.Mouse positions map to world points, at 72 pixels per unit;
        // Mouse(2, 1), for instance, is screen (784, 432).
        Scene.New();
        Scene.Camera();
        var menu = Scene.Obj("menu");
        var keo = Scene.Add<KeoThucAn>("thucan", menu);
        keo.dialog = menu;
        keo.doituongtha = Scene.Obj("foodduck");
        // One event object serves both rounds. Only its pointerEnter changes, marking the pointer
        // as over the menu or outside it.
        var drag = new PointerEventData(EventSystem.current);
        // The second drag out of the menu behaves like the first.
        for (int round = 0; round < 2; round++)
        {
            // The release at the end of each round deactivates the menu, so it is reactivated here
            // for the second round.
            menu.SetActive(true);
            drag.pointerEnter = menu;
            Scene.Mouse(1, 1);
            keo.OnPointerDown(drag);
            keo.OnBeginDrag(drag);
            Scene.Mouse(2, 1);
            // While still over the menu, the first drag already shrinks the menu to zero scale and
            // spawns a copy of doituongtha under the pointer at x 2, with check still false.
            keo.OnDrag(drag);
            Assert.Equal(Vector3.zero, menu.transform.localScale);
            Assert.False(keo.check);
            var item = GameObject.Find("foodduck(Clone)");
            Assert.Equal(2, item.transform.position.x, 4);

            // With no pointerEnter the pointer counts as outside the menu. check turns true, and
            // the copy is swapped for a new one, the only copy left to find, placed at z 0.
            drag.pointerEnter = null;
            Scene.Mouse(3, 1);
            keo.OnDrag(drag);
            Assert.True(keo.check);
            Assert.NotSame(item, keo.obj);
            Assert.Same(keo.obj, GameObject.Find("foodduck(Clone)"));
            Assert.Equal(0, keo.obj.transform.position.z);
            // Later drags keep the same copy under the pointer but at z -2, so Mouse(4, 0) puts it
            // at (4, 0, -2).
            Scene.Mouse(4, 0);
            keo.OnDrag(drag);
            Assert.Equal(new Vector3(4, 0, -2), keo.obj.transform.position);

            // Release destroys the copy, restores the menu to scale 1 and hides it. In the second
            // round check must read false again before the pointer leaves the menu.
            keo.OnPointerUp(drag);
            Assert.Null(GameObject.Find("foodduck(Clone)"));
            Assert.Equal(new Vector3(1, 1, 1), menu.transform.localScale);
            Assert.False(menu.activeSelf);
        }
    }

    /// <summary>
    /// Shared body for every tangtoc type. The target gets a 50 s wait, btndiamond sits two levels
    /// below it under panel, and the save starts with one diamond. Three one-second steps count the
    /// wait down to 47. The first click spends the diamond, in Gold and in PlayerPrefs, and leaves
    /// 1 s, so the next step ends the wait. A second click with no diamonds leaves a fresh 50
    /// untouched.
    /// </summary>
    static void SpeedUp<T>(string click) where T : tangtoc, new()
    {
        Scene.New();
        Scene.Managers(1);
        var target = Scene.Obj("target").AddComponent<T>();
        var button = Scene.Obj("btndiamond", Scene.Obj("panel", target.gameObject));
        button.AddComponent<btndiamond>();
        target.time = 50;
        Engine.Step(0);
        Scene.Steps(3);
        Assert.Equal(47, target.time);
        button.SendMessage(click);
        Assert.Equal(1, target.time);
        Assert.Equal(0, Gold.instance.tongkimcuong);
        Assert.Equal(0, PlayerPrefs.GetInt("tongkimcuong"));
        Engine.Step(1);
        Assert.Equal(0, target.time);
        target.time = 50;
        button.SendMessage(click);
        Assert.Equal(50, target.time);
    }

    [Fact]
    public void ADiamondEndsTheWaitOfTheTargetUnderTheButton()
    {
        // Each type receives the message named beside it, so renaming a type's button method means
        // changing its line here too.
        SpeedUp<trongNongSan>("clickodat");
        SpeedUp<ClickBakeHouse>("clickbake");
        SpeedUp<BeeFarm>("clickbeefarm");
        SpeedUp<HoneyFactory>("clickhoneyfactory");
        SpeedUp<meatgrill>("clickmeatgrill");
        SpeedUp<MilkFactory>("clickmilkfactory");
        SpeedUp<PizzaHouse>("clickpizzahouse");
        SpeedUp<sugar>("clicksugar");
        SpeedUp<mayxay>("clickmayxay");
        SpeedUp<ConBo>("clickbo");
        SpeedUp<ConCuu>("clickcuu");
        SpeedUp<ConGa>("clickga");
        SpeedUp<ConHeo>("clickheo");
    }

    [Fact]
    public void TreeSpeedUpNeedsTheTwoDiamondsThatItSpends()
    {
        // With one diamond the click spends nothing and timelive stays 100. With two, both are
        // spent and timelive drops to 1, so this speed-up costs two diamonds.
        foreach (var (diamonds, left, timelive) in new[] { (1, 1, 100), (2, 0, 1) })
        {
            Scene.New();
            Scene.Managers(diamonds);
            var tree = Scene.Obj("cay").AddComponent<cayLauNam>();
            tree.timelive = 100;
            var button = Scene.Obj("btndiamond", Scene.Obj("panel", tree.gameObject));
            button.AddComponent<btndiamond>().clicktao();
            Assert.Equal(left, Gold.instance.tongkimcuong);
            Assert.Equal(timelive, tree.timelive);
        }
    }

    /// <summary>
    /// Set by Shop and read by Click; it is the AudioSource on the sound object.
    /// </summary>
    static AudioSource click;

    /// <summary>
    /// Builds the shop scene: a sound object, the four tab buttons with Images, nenden at zero
    /// scale, and a btnShop whose dialogshop has an Animator and starts inactive.
    /// </summary>
    static btnShop Shop()
    {
        Scene.New();
        Scene.Camera();
        var sound = Scene.Obj("sound");
        click = sound.AddComponent<AudioSource>();
        sound.AddComponent<Sound>();
        Scene.Obj("nenden").transform.localScale = Vector3.zero;
        foreach (var name in new[] { "btncay", "btnvatnuoi", "btnNha", "btnhatgiong" }) Scene.Add<Image>(name);
        var b = Scene.Add<btnShop>("btnshop");
        b.dialogshop = Scene.Obj("dialogshop");
        b.dialogshop.AddComponent<Animator>();
        b.dialogshop.SetActive(false);
        // Each public Sprite field gets a sprite named after the field, which is what Tab reads
        // back. Each GameObject field still unset gets an object of its own name, while
        // dialogshop, set above, is kept.
        foreach (var f in typeof(btnShop).GetFields())
        {
            if (f.FieldType == typeof(Sprite)) f.SetValue(b, new Sprite(f.Name));
            if (f.FieldType == typeof(GameObject) && f.GetValue(b) == null) f.SetValue(b, Scene.Obj(f.Name));
        }
        return b;
    }

    /// <summary>Sends a button's method and checks that it played the click sound.</summary>
    static void Click(Component button, string method)
    {
        // Cleared first so the assertion shows that this call started the sound.
        click.isPlaying = false;
        button.gameObject.SendMessage(method);
        Assert.True(click.isPlaying);
    }

    /// <summary>
    /// Because of the reflection in Shop, the name returned is the btnShop sprite field the button
    /// currently shows, such as house or houselock.
    /// </summary>
    static string Tab(string button) => GameObject.Find(button).GetComponent<Image>().sprite.name;

    [Fact]
    public void DialogButtonsOpenAndCloseTheirDialogs()
    {
        var b = Shop();
        // Opening the shop also opens the house panel on its tab and turns camera control off.
        Click(b, "buttonshop");
        Assert.True(b.dialogshop.activeSelf);
        Assert.True(b.dialoghouse.activeSelf);
        Assert.False(b.dialogtree.activeSelf);
        Assert.Equal("house", Tab("btnNha"));
        Assert.False(TouchCamera.instance.cam);
        Click(b, "buttontree");
        Assert.True(b.dialogtree.activeSelf);
        Assert.False(b.dialoghouse.activeSelf);
        // Cancel turns camera control back on and sets animra. The shop stays active at 0.5 s and
        // is inactive by 1 s.
        Click(b, "buttoncancel");
        Assert.True(TouchCamera.instance.cam);
        Assert.True(b.dialogshop.GetComponent<Animator>().GetBool("animra"));
        Engine.Step(0.5f);
        Assert.True(b.dialogshop.activeSelf);
        Engine.Step(0.5f);
        Assert.False(b.dialogshop.activeSelf);

        var nenden = GameObject.Find("nenden").transform;
        // The gift dialog raises nenden to scale 1 and takes camera control, like the shop.
        Click(b, "btngift");
        Assert.True(b.dialogGift.activeSelf);
        Assert.Equal(new Vector3(1, 1, 1), nenden.localScale);
        Assert.False(TouchCamera.instance.cam);
        Click(b, "btnexitgift");
        Assert.False(b.dialogGift.activeSelf);
        foreach (var (exit, dialog) in new[] { ("btnexitwarehouse", b.dialogwarehouse), ("btnexitnhaNS", b.dialogNhaNongSan),
            ("btnexitmarket", b.dialogmarket), ("btnexittrademarket", b.dialogtrademarket) })
        {
            // Each exit is checked from an open state: nenden is raised and camera control taken
            // before the click, and the exit must shrink both the dialog and nenden to zero.
            nenden.localScale = new Vector3(1, 1, 1);
            TouchCamera.instance.cam = false;
            Click(b, exit);
            Assert.Equal(Vector3.zero, dialog.transform.localScale);
            Assert.Equal(Vector3.zero, nenden.localScale);
            Assert.True(TouchCamera.instance.cam);
        }

        // The settings dialog opens and closes by scale rather than by activeSelf, with the same
        // nenden and camera effects.
        var settings = Scene.Add<btnsetting>("btnsetting");
        settings.dialogsetting = Scene.Obj("dialogsetting");
        Click(settings, "setting");
        Assert.Equal(new Vector3(1, 1, 1), settings.dialogsetting.transform.localScale);
        Assert.Equal(new Vector3(1, 1, 1), nenden.localScale);
        Assert.False(TouchCamera.instance.cam);
        Click(settings, "cancel");
        Assert.Equal(Vector3.zero, settings.dialogsetting.transform.localScale);
        Assert.Equal(Vector3.zero, nenden.localScale);
        Assert.True(TouchCamera.instance.cam);
    }

    [Fact]
    public void EachShopTabUnlocksOnlyItsOwnButton()
    {
        var b = Shop();
        // Pairs each tab button name with the sprite field it shows when unlocked; a locked tab
        // shows the same name with lock appended.
        var buttons = new[] { ("btncay", "tree"), ("btnvatnuoi", "vatnuoi"), ("btnhatgiong", "hatgiong"), ("btnNha", "house") };
        foreach (var (method, panel, open) in new[] { ("buttontree", b.dialogtree, "btncay"), ("buttonvatnuoi", b.dialogvatnuoi, "btnvatnuoi"),
            ("buttonhatgiong", b.dialoghatgiong, "btnhatgiong"), ("buttonhouse", b.dialoghouse, "btnNha") })
        {
            Click(b, method);
            Assert.True(panel.activeSelf);
            // Only the button of the opened tab shows its plain sprite; after buttontree, for
            // example, btncay shows tree and btnNha shows houselock.
            foreach (var (button, sprite) in buttons) Assert.Equal(button == open ? sprite : sprite + "lock", Tab(button));
        }
    }

    /// <summary>
    /// Set by Popup and read by IconsShown and the popup tests.
    /// </summary>
    static dialogUplevel popup;

    /// <summary>The level-up popup, inactive, with its reward icons hidden, at this experience.</summary>
    static void Popup(int experience)
    {
        Scene.New();
        Scene.Camera();
        PlayerPrefs.SetInt("kinhnghiem", experience);
        Scene.Managers();
        var go = Scene.Obj("dialogUplevel");
        go.SetActive(false);
        go.AddComponent<Image>();
        for (int i = 0; i < 3; i++) Scene.Obj("child" + i, go);
        popup = go.AddComponent<dialogUplevel>();
        popup.nhanvat = Scene.Obj("nhanvat");
        popup.nhanvat.transform.localScale = Vector3.zero;
        (popup.img1, popup.img2, popup.img3, popup.img4, popup.img5) = (Icon(1), Icon(2), Icon(3), Icon(4), Icon(5));
        KinhNghiem.instance.dialogUplevel = go;
    }

    static Image Icon(int n)
    {
        var icon = Scene.Add<Image>("img" + n);
        icon.transform.localScale = Vector3.zero;
        return icon;
    }

    /// <summary>
    /// An icon counts as shown only when its x scale is exactly 1.
    /// </summary>
    static int IconsShown() => new[] { popup.img1, popup.img2, popup.img3, popup.img4, popup.img5 }.Count(i => i.transform.localScale.x == 1);

    [Fact]
    public void CrossingALevelOpensThePopupWhichShowsTheRewardsAndCloses()
    {
        // 95 plus 10 gives 105, past the 100 mark, so the gain opens the popup, raises nenden and
        // takes camera control.
        Popup(95);
        KinhNghiem.instance.tangexp(10);
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("nenden").transform.localScale);
        Assert.False(TouchCamera.instance.cam);
        Engine.Step(0.1f);
        // Pressing the popup shows the three icons of the 101 band, closes it and shows nhanvat.
        // tat then hides them all and gives the camera back.
        popup.OnPointerDown(new PointerEventData(EventSystem.current));
        Assert.Equal(3, IconsShown());
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(new Vector3(1, 1, 1), popup.nhanvat.transform.localScale);
        popup.tat();
        Assert.Equal(0, IconsShown());
        Assert.Equal(Vector3.zero, popup.nhanvat.transform.localScale);
        Assert.Equal(Vector3.zero, GameObject.Find("nenden").transform.localScale);
        Assert.True(TouchCamera.instance.cam);
    }

    [Fact]
    public void PopupOpensOnlyWhenABoundIsCrossed()
    {
        // 90 + 10 lands on 100 and opens nothing, while 100 + 1 opens the popup, so a bound has to
        // be passed, not just reached. 245 + 10 crosses none, 500 + 500 opens it, and 4990 + 20
        // does not; the gain is saved in every case.
        foreach (var (from, gain, opens) in new[] { (80, 10, false), (90, 10, false), (100, 1, true), (245, 10, false), (500, 500, true), (4990, 20, false) })
        {
            Popup(from);
            KinhNghiem.instance.tangexp(gain);
            Assert.Equal(from + gain, PlayerPrefs.GetInt("kinhnghiem"));
            Assert.Equal(opens, popup.gameObject.activeSelf);
        }
    }

    [Fact]
    public void PopupShowsTheRewardIconsOfTheExperienceBand()
    {
        // The icon count follows the saved experience at the press: 100 shows none, 101 and 550
        // three, 600 four, 1000 one, 1500 five, 2000 to 3500 two, 4500 one and 5001 none.
        foreach (var (experience, icons) in new[] { (100, 0), (101, 3), (550, 3), (600, 4), (1000, 1), (1500, 5), (2000, 2), (3000, 2), (3500, 2), (4500, 1), (5001, 0) })
        {
            Popup(experience);
            popup.OnPointerDown(new PointerEventData(EventSystem.current));
            Assert.Equal(icons, IconsShown());
        }
    }

    [Fact]
    public void WarningFlashesForHalfASecond()
    {
        Scene.New();
        var warning = Scene.Add<dialogthieu>("dialogthieu");
        warning.dialog = Scene.Obj("thieu");
        warning.dialog.SetActive(false);
        // hientxt shows the warning at once; it is still up after 0.25 s and gone after 0.5 s.
        warning.hientxt();
        Assert.True(warning.dialog.activeSelf);
        Engine.Step(0.25f);
        Assert.True(warning.dialog.activeSelf);
        Engine.Step(0.25f);
        Assert.False(warning.dialog.activeSelf);
    }
}
