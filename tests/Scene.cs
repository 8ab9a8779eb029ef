using System;
using System.Globalization;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the tests' scenes the way the engine loads them.</summary>
static class Scene
{
    public static readonly Color32 White = new Color32(255, 255, 255, 255);
    public static readonly Color32 Red = new Color32(255, 120, 120, 255);

    /// <summary>A new empty scene with empty PlayerPrefs, the language and a 1280x720 screen.</summary>
    public static void New(string culture = "en-US")
    {
        Engine.NewScene();
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Screen.width = 1280;
        Screen.height = 720;
    }

    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    public static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>The main camera at (0, 0, -10), size 5, zoom 2 to 8, inside markers at x ±20 and y ±12.</summary>
    public static TouchCamera Camera()
    {
        var go = Obj("Main Camera");
        go.tag = "MainCamera";
        go.transform.position = new Vector3(0, 0, -10);
        go.AddComponent<UnityEngine.Camera>();
        var cam = go.AddComponent<TouchCamera>();
        cam.mocLeft = Obj("mocLeft", null, -20, 0).transform;
        cam.mocRight = Obj("mocRight", null, 20, 0).transform;
        cam.mocUp = Obj("mocUp", null, 0, 12).transform;
        cam.mocDown = Obj("mocDown", null, 0, -12).transform;
        cam.minZoom = 2;
        cam.maxZoom = 8;
        return cam;
    }

    /// <summary>The produce store, the warehouse, the experience with its popup and backdrop, and
    /// the gold, read from PlayerPrefs as they stand.</summary>
    public static void Managers(int diamonds = 0)
    {
        PlayerPrefs.SetInt("tongkimcuong", diamonds);
        Add<managerNhaNongSan>("nhanongsan");
        Add<managerWareHouse>("warehouse");
        var popup = Obj("dialogUplevel");
        popup.SetActive(false);
        Add<KinhNghiem>("kinhnghiem").dialogUplevel = popup;
        Obj("nenden").transform.localScale = Vector3.zero;
        Add<Gold>("gold");
    }

    /// <summary>Puts the mouse over world point (x, y) for the camera of Camera().</summary>
    public static void Mouse(float x, float y) => Input.mousePosition = new Vector3(640 + x * 72, 360 + y * 72, 0);

    /// <summary>An item with this tag that touches what it is sent to.</summary>
    public static Collider2D Item(string tag)
    {
        var item = Obj(tag + " item");
        item.tag = tag;
        return item.AddComponent<Collider2D>();
    }

    /// <summary>Sets a saved clock (UTC seconds since 2020) as if the game closed that long ago.</summary>
    public static void ClosedAgo(string key, int seconds) =>
        PlayerPrefs.SetInt(key, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - seconds);

    public static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++) sprites[i] = new Sprite(name + i);
        return sprites;
    }

    public static void Steps(int seconds)
    {
        for (int i = 0; i < seconds; i++) Engine.Step(1);
    }
}
