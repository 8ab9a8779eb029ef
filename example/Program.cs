// The start: plays the engine's part for one small scene, built as the engine would load it, and
// grows and harvests an apple tree the way a player does. PlayerPrefs are saved on exit, as the
// engine does on quit, so a second run resumes from the save.
using System;
using UnityEngine;
using UnityEngine.UI;

Engine.NewScene();

// The camera and the level-up popup, which the harvest's experience may open.
var cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
cameraObject.transform.position = new Vector3(0, 0, -10);
cameraObject.AddComponent<Camera>();
var touchCamera = cameraObject.AddComponent<TouchCamera>();
touchCamera.mocLeft = Marker("mocLeft", -20, 0);
touchCamera.mocRight = Marker("mocRight", 20, 0);
touchCamera.mocUp = Marker("mocUp", 0, 12);
touchCamera.mocDown = Marker("mocDown", 0, -12);
new GameObject("nenden").transform.localScale = Vector3.zero;
var popup = new GameObject("dialogUplevel");
popup.SetActive(false);

var store = new GameObject("nhanongsan").AddComponent<managerNhaNongSan>();
new GameObject("kinhnghiem").AddComponent<KinhNghiem>().dialogUplevel = popup;
var stages = new GameObject("mangcaylaunam").AddComponent<mangCayLauNam>();
stages.cay1 = Stage(1);
stages.cay2 = Stage(2);
stages.cay3 = Stage(3);
stages.cay4 = Stage(4);
stages.cay5 = Stage(5);

var gio = new GameObject("Gio");
gio.transform.localScale = Vector3.zero;
var basket = new GameObject("gio item") { tag = "gio" }.AddComponent<Collider2D>();

// The growth tutorial panel: its text is its fourth child.
var tutorial = new GameObject("hdtrongcay2");
for (int i = 0; i < 4; i++) new GameObject("child " + i).transform.SetParent(tutorial.transform);
var hint = tutorial.transform.GetChild(3).gameObject.AddComponent<Text>();
tutorial.AddComponent<trongcay2>();

// The apple tree, its timer and the effects that a harvest spawns.
var treeObject = new GameObject("caytao");
treeObject.transform.position = new Vector3(2, 1, 0);
var treeSprite = treeObject.AddComponent<SpriteRenderer>();
var dialogtime = new GameObject("dialogtime");
dialogtime.transform.SetParent(treeObject.transform);
dialogtime.SetActive(false);
var effect = new GameObject("hieuung");
new GameObject("qua").AddComponent<SpriteRenderer>().transform.SetParent(effect.transform);
effect.SetActive(false);
var star = new GameObject("star");
star.SetActive(false);
var tree = treeObject.AddComponent<cayLauNam>();
tree.id = 0;
tree.dialogtime = dialogtime;
tree.min = TimerText("min");
tree.sec = TimerText("sec");
tree.tao = new Sprite("apple");
tree.dao = new Sprite("peach");
tree.le = new Sprite("pear");
tree.hieuung = effect;
tree.star = star;

int apples = store.tao, experience = PlayerPrefs.GetInt("kinhnghiem");
Engine.Step(0);
Console.WriteLine("Tutorial: " + hint.text);
Console.WriteLine($"Tree: {tree.timelive} s to grow, sprite {treeSprite.sprite.name}");
Engine.Step(1);
treeObject.SendMessage("OnMouseUp");
Console.WriteLine($"Tap on the tree: timer shown {dialogtime.activeSelf}, {tree.min.text} min {tree.sec.text} sec");
var sprite = treeSprite.sprite;
while (tree.timelive > 0)
{
    Engine.Step(1);
    if (treeSprite.sprite == sprite) continue;
    sprite = treeSprite.sprite;
    Console.WriteLine($"{Time.time} s: sprite {sprite.name}, timer {tree.min.text} min {tree.sec.text} sec");
}
treeObject.SendMessage("OnMouseUp");
Console.WriteLine($"Tap on the ripe tree: basket shown {gio.transform.localScale.x == 1} at ({gio.transform.position.x}, {gio.transform.position.y})");
treeObject.SendMessage("OnTriggerEnter2D", basket);
Console.WriteLine($"Basket touches the tree: apples in the store {apples} -> {store.tao}, experience {experience} -> {PlayerPrefs.GetInt("kinhnghiem")}");
Engine.Step(1);
Console.WriteLine($"Growing again: sprite {treeSprite.sprite.name}, timer {tree.min.text} min {tree.sec.text} sec");
PlayerPrefs.Save();

Transform Marker(string name, float x, float y)
{
    var marker = new GameObject(name);
    marker.transform.position = new Vector3(x, y, 0);
    return marker.transform;
}

Sprite[] Stage(int n) => new[] { new Sprite("apple tree " + n), new Sprite("peach tree " + n), new Sprite("pear tree " + n) };

Text TimerText(string name)
{
    var text = new GameObject(name).AddComponent<Text>();
    text.transform.SetParent(dialogtime.transform);
    return text;
}
