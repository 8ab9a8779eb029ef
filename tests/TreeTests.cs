/*
 * Tests cayLauNam, a fruit tree whose timelive counts down one per second through five stage
 * sprites from mangCayLauNam. A mouse-up shows the timer while the tree grows and moves the Gio
 * basket onto it once ripe. A gio item then harvests into managerNhaNongSan, gives experience,
 * copies hieuung and restarts growth from the tree's own time. Remaining time is saved in
 * PlayerPrefs and resumed after a restart, less the time closed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TreeTests
{
    /// <summary>
    /// Set by Tree so the tests can compare the shown sprite with the stage arrays.
    /// </summary>
    static mangCayLauNam stages;

    /// <summary>A fruit tree at (2, 1) with its timer, effects and the basket dialog "Gio".</summary>
    static cayLauNam Tree(int id, int diamonds = 0)
    {
        Scene.Managers(diamonds);
        stages = Scene.Add<mangCayLauNam>("mangcaylaunam");
        stages.cay1 = Scene.Sprites("cay1-", 3);
        stages.cay2 = Scene.Sprites("cay2-", 3);
        stages.cay3 = Scene.Sprites("cay3-", 3);
        stages.cay4 = Scene.Sprites("cay4-", 3);
        stages.cay5 = Scene.Sprites("cay5-", 3);
        Scene.Obj("Gio").transform.localScale = Vector3.zero;
        var go = Scene.Obj("caytao", null, 2, 1);
        go.AddComponent<SpriteRenderer>();
        var dialogtime = Scene.Obj("dialogtime", go);
        dialogtime.SetActive(false);
        var hieuung = Scene.Obj("hieuung");
        Scene.Add<SpriteRenderer>("qua", hieuung);
        var tree = go.AddComponent<cayLauNam>();
        tree.id = id;
        tree.dialogtime = dialogtime;
        tree.min = Scene.Add<Text>("min", dialogtime);
        tree.sec = Scene.Add<Text>("sec", dialogtime);
        tree.tao = new Sprite("tao");
        tree.dao = new Sprite("dao");
        tree.le = new Sprite("le");
        tree.hieuung = hieuung;
        tree.star = Scene.Obj("star");
        return tree;
    }

    static Sprite Shown(cayLauNam tree) => tree.GetComponent<SpriteRenderer>().sprite;

    /// <summary>
    /// Steps one second at a time until the tree is ripe.
    /// </summary>
    static void Ripen(cayLauNam tree)
    {
        while (tree.timelive > 0) Engine.Step(1);
    }

    [Fact]
    public void AppleTreeGrowsShowsItsTimerAndIsHarvestedWithTheBasket()
    {
        Scene.New();
        var tree = Tree(0);
        Engine.Step(0);
        // An id 0 tree starts at 100 s, shown as 1 min 40 s.
        Assert.Equal(100, tree.timelive);
        var seen = new List<Sprite> { Shown(tree) };
        Engine.Step(1);
        Assert.Equal("1", tree.min.text);
        Assert.Equal("40", tree.sec.text);
        // A mouse-up during growth shows the timer, which is hidden again once the tree is ripe.
        tree.gameObject.SendMessage("OnMouseUp");
        Assert.True(tree.dialogtime.activeSelf);
        while (tree.timelive > 0)
        {
            Engine.Step(1);
            if (Shown(tree) != seen[seen.Count - 1]) seen.Add(Shown(tree));
        }
        // The sprite changes four times in 100 s, through all five stages at index 0, and the loop
        // ends at Time.time 100.
        Assert.Equal(new[] { stages.cay1[0], stages.cay2[0], stages.cay3[0], stages.cay4[0], stages.cay5[0] }, seen);
        Assert.Equal(100, Time.time);
        Assert.False(tree.dialogtime.activeSelf);

        // On a ripe tree the mouse-up shows Gio at scale 1 on the tree's position (2, 1, 0).
        tree.gameObject.SendMessage("OnMouseUp");
        var gio = GameObject.Find("Gio").transform;
        Assert.Equal(new Vector3(1, 1, 1), gio.localScale);
        Assert.Equal(tree.transform.position, gio.position);

        // The harvest adds one tao to the store and the save, 5 experience and a hieuung copy. It
        // also resets timelive to 100 at the second stage sprite, and the next step counts down to
        // 99.
        tree.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("gio"));
        Assert.Equal(1, managerNhaNongSan.instance.tao);
        Assert.Equal(1, PlayerPrefs.GetInt("tao"));
        Assert.Equal(5, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.NotNull(GameObject.Find("hieuung(Clone)"));
        Assert.Equal(100, tree.timelive);
        Assert.Equal(stages.cay2[0], Shown(tree));
        Engine.Step(1);
        Assert.Equal(99, tree.timelive);
    }

    [Fact]
    public void HarvestedTreeGrowsAgainFromItsOwnTime()
    {
        Scene.New();
        var tree = Tree(1);
        Engine.Step(0);
        Ripen(tree);
        tree.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("gio"));
        // Tree id 1 gives dao and 6 experience, regrows over 200 s and shows index 1 of each
        // stage.
        Assert.Equal(1, managerNhaNongSan.instance.dao);
        Assert.Equal(6, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Equal(200, tree.timelive);
        Engine.Step(1);
        Assert.Equal(stages.cay2[1], Shown(tree));
    }

    [Fact]
    public void TreeResumesAfterARestartLessTheTimeClosed()
    {
        Scene.New();
        var tree = Tree(2);
        Engine.Step(0);
        Scene.Steps(10);
        // The last tick saved 291 before counting down; the game was closed 30 s ago.
        Assert.Equal(291, PlayerPrefs.GetInt("timelivecayanquacaytao"));
        // 291 minus the 30 s closed gives 261, or 260 if a second passes before the check.
        Scene.ClosedAgo("timecayanquacaytao", 30);

        Engine.NewScene();
        tree = Tree(2);
        Engine.Step(0);
        Assert.InRange(tree.timelive, 260, 261);

        // Closed for 40 days, across a month's end: the tree is ripe.
        Scene.ClosedAgo("timecayanquacaytao", 40 * 86400);
        Engine.NewScene();
        tree = Tree(2);
        Engine.Step(0);
        // 40 days is 3,456,000 s, far more than the 291 s left.
        Assert.True(tree.timelive < 1);
    }

    [Fact]
    public void FullStoreHarvestsNothing()
    {
        Scene.New();
        PlayerPrefs.SetInt("lua", 30);
        PlayerPrefs.SetInt("egg", 20);
        var tree = Tree(0);
        // 30 lua plus 20 egg gives the store a total of 50. At that total the ripe tree yields no
        // tao and no experience, and it stays at timelive 0.
        Assert.Equal(50, PlayerPrefs.GetInt("tongnongsan"));
        Engine.Step(0);
        Ripen(tree);
        tree.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("gio"));
        Assert.Equal(0, managerNhaNongSan.instance.tao);
        Assert.Equal(0, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Equal(0, tree.timelive);
    }
}
