/*
 * Tests ConVit. A foodduck item spends one saved feed and starts a 100 s meal, and the basket item
 * gio then collects the duck meat. The meal's remaining time survives a restart through the
 * timelivevitvit and timevitvit keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DuckTests
{
    /// <summary>
    /// The feed count is saved before Managers so the warehouse reads it. The timer texts sit under
    /// dialogtime, and thitvit and kduta are the objects whose copies the tests look for.
    /// </summary>
    static ConVit Duck(int feed)
    {
        PlayerPrefs.SetInt("foodduck", feed);
        Scene.Managers();
        Scene.Add<SpriteRenderer>("duck farm").sortingOrder = 7;
        var go = Scene.Obj("vit");
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Animator>();
        var duck = go.AddComponent<ConVit>();
        duck.dialogtime = Scene.Obj("dialogtime", go);
        duck.min = Scene.Add<Text>("min", duck.dialogtime);
        duck.sec = Scene.Add<Text>("sec", duck.dialogtime);
        duck.thitvit = Scene.Obj("thitvit");
        duck.star = Scene.Obj("star");
        duck.kduta = Scene.Obj("kduta");
        return duck;
    }

    [Fact]
    public void FedDuckEatsForAHundredSecondsAndIsCollectedWithTheBasket()
    {
        Scene.New();
        var duck = Duck(1);
        Engine.Step(0);
        Assert.True(duck.anim.GetBool("doi"));
        duck.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("foodduck"));
        Assert.Equal(0, managerWareHouse.instance.foodduck);
        Assert.Equal(0, PlayerPrefs.GetInt("foodduck"));
        Assert.True(duck.anim.GetBool("choan"));
        // After 99 of the 100 seconds one remains, and the hundredth step turns on anno.
        Scene.Steps(99);
        Assert.Equal(1, duck.time);
        Engine.Step(1);
        Assert.True(duck.anim.GetBool("anno"));

        // Collecting adds one meatduck and 7 experience and makes a thitvit copy. It also returns
        // the duck to doi and deletes the saved clock.
        duck.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("gio"));
        Assert.Equal(1, managerNhaNongSan.instance.meatduck);
        Assert.Equal(7, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.NotNull(GameObject.Find("thitvit(Clone)"));
        Assert.True(duck.anim.GetBool("doi"));
        Assert.False(PlayerPrefs.HasKey("timevitvit"));
    }

    [Fact]
    public void DuckOutOfFeedShowsTheNotice()
    {
        Scene.New();
        var duck = Duck(0);
        Engine.Step(0);
        // With no feed the duck shows a kduta copy and neither starts eating nor sets a time.
        duck.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("foodduck"));
        Assert.NotNull(GameObject.Find("kduta(Clone)"));
        Assert.False(duck.check);
        Assert.Equal(0, duck.time);
    }

    [Fact]
    public void DuckResumesItsMealAfterARestartLessTheTimeClosed()
    {
        Scene.New();
        var duck = Duck(1);
        Engine.Step(0);
        duck.gameObject.SendMessage("OnTriggerEnter2D", Scene.Item("foodduck"));
        Scene.Steps(10);
        // Ten steps into the meal the saved value is 91, so each tick saves before counting down.
        // 91 minus the 30 s closed gives 61, or 60 once a second has passed.
        Assert.Equal(91, PlayerPrefs.GetInt("timelivevitvit"));
        Scene.ClosedAgo("timevitvit", 30);

        Engine.NewScene();
        // The restarted duck has no feed yet resumes its meal, so resuming rests on the saved keys
        // alone.
        duck = Duck(0);
        Engine.Step(0);
        Assert.InRange(duck.time, 60, 61);
        Assert.True(duck.anim.GetBool("choan"));
        Scene.Steps(61);
        Assert.True(duck.anim.GetBool("anno"));

        // Fed again and closed for 40 days, across a month's end: the meal is over.
        PlayerPrefs.SetInt("timelivevitvit", 100);
        // 40 days is 3,456,000 s, far past the 100 s meal.
        Scene.ClosedAgo("timevitvit", 40 * 86400);
        Engine.NewScene();
        duck = Duck(0);
        Engine.Step(0);
        Assert.True(duck.time < 1);
    }
}
