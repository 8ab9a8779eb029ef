/*
 * Drives the draggable building components with mouse and trigger messages, then checks where each
 * one ends up, its sorting order and tint, what it saves in PlayerPrefs and whether the camera is
 * free. Each test builds a building with sprite children, lets one short step pass, then models a
 * move, a blocked move and a restart. The expected spots come from flooring the drop point onto
 * the grid, worked below.
 */
using UnityEngine;
using Xunit;

public class BuildingTests
{
    /// <summary>
    /// Puts a SpriteRenderer on the building and on each child, because the tests read orders and
    /// colours by child index.
    /// </summary>
    static GameObject Building(string name, int children = 0, float x = 0, float y = 0)
    {
        var b = Scene.Obj(name, null, x, y);
        b.AddComponent<SpriteRenderer>();
        for (int i = 0; i < children; i++) Scene.Add<SpriteRenderer>("part" + i, b);
        return b;
    }

    static GameObject CoSan(float x = 0, float y = 0)
    {
        var b = Building("nhamay", 1, x, y);
        b.AddComponent<setOder>();
        b.AddComponent<coSan>();
        return b;
    }

    static GameObject House()
    {
        var b = Building("house");
        b.AddComponent<setOder>();
        b.AddComponent<coSanNha>();
        return b;
    }

    static GameObject Pen()
    {
        var b = Building("chuong", 6);
        b.AddComponent<coSanChuong>();
        return b;
    }

    /// <summary>
    /// Layer 8 is the layer the overlap checks react to, as TreeOverlapFlagFollowsLayer8Only shows.
    /// </summary>
    static Collider2D Wall()
    {
        var wall = Scene.Obj("wall");
        wall.layer = 8;
        return wall.AddComponent<Collider2D>();
    }

    /// <summary>Presses the building, holds it for a second and drags it over world point (x, y).</summary>
    static void Drag(GameObject b, float x, float y, float hold = 1.1f)
    {
        // Pressing at the building's own position leaves no offset, so the drop point alone
        // decides the snapped spot. The default 1.1 s hold picks the building up, while the 0.5 s
        // hold in ShortHoldDoesNotMoveTheBuilding does not.
        Scene.Mouse(b.transform.position.x, b.transform.position.y);
        b.SendMessage("OnMouseDown");
        Engine.Step(hold);
        Scene.Mouse(x, y);
        b.SendMessage("OnMouseDrag");
    }

    static void AssertAt(GameObject b, float x, float y)
    {
        Assert.Equal(x, b.transform.position.x, 4);
        Assert.Equal(y, b.transform.position.y, 4);
    }

    /// <summary>
    /// Calls only Engine.NewScene, so PlayerPrefs keep what the last release saved, and the
    /// after-restart asserts depend on that.
    /// </summary>
    static void Restart()
    {
        Engine.NewScene();
        Scene.Camera();
    }

    [Fact]
    public void HeldBuildingSnapsToTheGridGoesBackWhenBlockedAndStaysAfterRestart()
    {
        Scene.New();
        Scene.Camera();
        var b = CoSan();
        Engine.Step(0.1f);
        Drag(b, 2.0f, -0.6f);
        b.SendMessage("OnMouseUp");
        // Snapped down on a 0.9 by 0.52 grid.
        AssertAt(b, 1.8f, -1.04f);
        Assert.Equal(1.8f, PlayerPrefs.GetFloat("xnhamay"), 4);
        Assert.Equal(-1.04f, PlayerPrefs.GetFloat("ynhamay"), 4);
        var order = b.GetComponent<SpriteRenderer>().sortingOrder;
        Assert.Equal(-(int)(b.transform.position.y * 100), order);
        Assert.Equal(order + 1, b.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder);
        Assert.True(TouchCamera.instance.cam);

        Drag(b, -3, 2);
        // A layer 8 overlap during the drag tints the building red, and the release sends it back
        // to its last saved spot.
        b.SendMessage("OnTriggerStay2D", Wall());
        Assert.Equal(Scene.Red, b.GetComponent<SpriteRenderer>().color);
        b.SendMessage("OnMouseUp");
        AssertAt(b, 1.8f, -1.04f);
        Assert.Equal(Scene.White, b.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1.8f, PlayerPrefs.GetFloat("xnhamay"), 4);

        Restart();
        // Built at (5, 5) to show that, after a step, the saved spot wins over the given one.
        var again = CoSan(5, 5);
        Engine.Step(0.1f);
        AssertAt(again, 1.8f, -1.04f);
    }

    [Fact]
    public void ShortHoldDoesNotMoveTheBuilding()
    {
        Scene.New();
        Scene.Camera();
        var b = CoSan(0.9f, 0.52f);
        Engine.Step(0.1f);
        Drag(b, 3, 3, 0.5f);
        AssertAt(b, 0.9f, 0.52f);
        Assert.True(TouchCamera.instance.cam);
    }

    [Fact]
    public void HouseFreesTheCameraOnReleaseAndStandsWhereSavedAfterRestart()
    {
        Scene.New();
        Scene.Camera();
        var house = House();
        Engine.Step(0.1f);
        Drag(house, 2.0f, 1.1f);
        // While the house is held, cam is false, so the view does not pan under the drag.
        Assert.False(TouchCamera.instance.cam);
        house.SendMessage("OnMouseUp");
        // 1.1 / 0.52 = 2.12 floors to 2, giving 1.04.
        AssertAt(house, 1.8f, 1.04f);
        Assert.True(TouchCamera.instance.cam);

        Restart();
        var again = House();
        Engine.Step(0.1f);
        AssertAt(again, 1.8f, 1.04f);
    }

    [Fact]
    public void PenPartsTakeTheOrderOfPartFourAndStandWhereSavedAfterRestart()
    {
        Scene.New();
        Scene.Camera();
        var pen = Pen();
        Engine.Step(0.1f);
        Drag(pen, -2.0f, -1.1f);
        pen.SendMessage("OnMouseUp");
        // -2.0 / 0.9 = -2.22 and -1.1 / 0.52 = -2.12 both floor to -3, giving -2.7 and -1.56.
        AssertAt(pen, -2.7f, -1.56f);
        // The pen's order comes from the height of part 4, and parts 0 to 3 take the same value.
        var order = pen.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder;
        Assert.Equal(-(int)(pen.transform.GetChild(4).position.y * 100), order);
        for (int i = 0; i < 4; i++) Assert.Equal(order, pen.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder);

        Drag(pen, 3, 3);
        pen.SendMessage("OnTriggerStay2D", Wall());
        Assert.Equal(Scene.Red, pen.transform.GetChild(5).GetComponent<SpriteRenderer>().color);
        pen.SendMessage("OnMouseUp");
        AssertAt(pen, -2.7f, -1.56f);
        Assert.Equal(Scene.White, pen.transform.GetChild(4).GetComponent<SpriteRenderer>().color);
        Assert.Equal(Scene.White, pen.transform.GetChild(5).GetComponent<SpriteRenderer>().color);

        Restart();
        var again = Pen();
        Engine.Step(0.1f);
        AssertAt(again, -2.7f, -1.56f);
    }

    [Fact]
    public void MovedBuildingSavesUnderItsGridKeysAndGoesBackWhenBlocked()
    {
        Scene.New();
        Scene.Camera();
        var b = Building("nhamay3", 2);
        b.AddComponent<setOder>();
        b.transform.GetChild(0).gameObject.AddComponent<setoderNongSan>();
        b.transform.GetChild(1).gameObject.AddComponent<setoderNongSan>();
        var move = b.AddComponent<DiChuyenOb>();
        // With i 1 and j 2, the spot is saved under "xnha12" and "ynha12"; id 3 does not appear in
        // the keys.
        move.i = 1;
        move.j = 2;
        move.id = 3;
        void AssertProduceAbove()
        {
            for (int n = 0; n < 2; n++) Assert.Equal(b.GetComponent<SpriteRenderer>().sortingOrder + 1, b.transform.GetChild(n).GetComponent<SpriteRenderer>().sortingOrder);
        }
        Engine.Step(0.1f);
        Drag(b, 2.0f, -0.6f);
        b.SendMessage("OnMouseUp");
        AssertAt(b, 1.8f, -1.04f);
        Assert.Equal(1.8f, PlayerPrefs.GetFloat("xnha12"), 4);
        Assert.Equal(-(int)(b.transform.position.y * 100), b.GetComponent<SpriteRenderer>().sortingOrder);
        AssertProduceAbove();

        Drag(b, 3, 3);
        b.SendMessage("OnTriggerStay2D", Wall());
        b.SendMessage("OnMouseUp");
        AssertAt(b, 1.8f, -1.04f);
        Assert.Equal(-1.04f, PlayerPrefs.GetFloat("ynha12"), 4);
        Assert.Equal(Scene.White, b.GetComponent<SpriteRenderer>().color);

        Drag(b, -1, 2);
        b.SendMessage("OnMouseUp");
        // -1 / 0.9 = -1.11 floors to -2, and 2 / 0.52 = 3.85 floors to 3, giving -1.8 and 1.56.
        AssertAt(b, -1.8f, 1.56f);
        AssertProduceAbove();
    }

    [Fact]
    public void ChecktrungSnapsToAQuarterGridNeverDragsFromTheUIAndGoesBackWhenBlocked()
    {
        Scene.New();
        Scene.Camera();
        var b = Building("trung", 5);
        b.AddComponent<Checktrung>();
        Engine.Step(0.1f);
        Drag(b, 1.3f, -0.6f);
        b.SendMessage("OnMouseUp");
        // Quarter grid: 1.3 / 0.25 = 5.2 floors to 5, and -0.6 / 0.25 = -2.4 floors to -3, giving
        // 1.25 and -0.75.
        AssertAt(b, 1.25f, -0.75f);

        // With the pointer over the UI, the press never starts a drag, so the building stays put.
        Engine.pointerOverUI = true;
        Drag(b, 3, 3);
        b.SendMessage("OnMouseUp");
        AssertAt(b, 1.25f, -0.75f);

        Engine.pointerOverUI = false;
        Drag(b, 3, 3);
        b.SendMessage("OnTriggerStay2D", Wall());
        b.SendMessage("OnMouseUp");
        AssertAt(b, 1.25f, -0.75f);
        // Part 4 carries this building's tint, and it is white again after the blocked release.
        Assert.Equal(Scene.White, b.transform.GetChild(4).GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void TreeOverlapFlagFollowsLayer8Only()
    {
        Scene.New();
        var tree = Building("tree", 1).AddComponent<Checktrungtree>();
        Engine.Step(0.1f);
        var ground = Scene.Add<Collider2D>("ground");
        tree.gameObject.SendMessage("OnTriggerStay2D", ground);
        Assert.False(tree.check);
        var wall = Wall();
        tree.gameObject.SendMessage("OnTriggerStay2D", wall);
        Assert.True(tree.check);
        Assert.Equal(Scene.Red, tree.transform.GetChild(0).GetComponent<SpriteRenderer>().color);
        tree.gameObject.SendMessage("OnTriggerExit2D", wall);
        Assert.False(tree.check);
        Assert.Equal(Scene.White, tree.transform.GetChild(0).GetComponent<SpriteRenderer>().color);
    }
}
