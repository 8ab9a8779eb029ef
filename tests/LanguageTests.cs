/*
 * Checks that every localizer picks Vietnamese or English from CurrentUICulture. Shown gives each
 * localizer type a panel of nine children, every one and the root carrying a Text and an Image. It
 * fills sprite fields with sprites named after the fields and points GameObject fields at child 0.
 * After one step it gathers every non-null text and sprite name, which must all look Vietnamese
 * under vi-VN and none under en-US.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests
{
    static readonly string[] vietnameseSprites = { "vni", "titlevni", "nangcap", "settingvni" };

    /// <summary>
    /// A string counts as Vietnamese if it is one of the listed sprite names or holds a character
    /// from U+00C0 to U+1EF9, a span that covers accented letters such as Đ and ế.
    /// </summary>
    static bool Vietnamese(string shown) => vietnameseSprites.Contains(shown) || shown.Any(c => c >= '\u00C0' && c <= '\u1EF9');

    /// <summary>Starts every localizer on a panel whose nine children hold a Text and an Image,
    /// its sprites named after their fields, and returns what the panels show.</summary>
    static List<string> Shown(string culture, out GameObject popup)
    {
        Scene.New(culture);
        var panels = new List<GameObject>();
        T Panel<T>() where T : MonoBehaviour, new()
        {
            var root = Scene.Obj(typeof(T).Name);
            // Child i starts at x = i, so child 0 starts at x 0.
            for (int i = 0; i < 9; i++) Scene.Obj("child" + i, root, i, 0);
            panels.Add(root);
            foreach (var go in Enumerable.Range(0, 9).Select(i => root.transform.GetChild(i).gameObject).Append(root))
            {
                go.AddComponent<Text>();
                go.AddComponent<Image>();
            }
            var script = root.AddComponent<T>();
            foreach (var f in typeof(T).GetFields())
            {
                if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite(f.Name));
                // Every GameObject field gets child 0, so the dialogUplevel localizer's move of
                // that object shows in the popup position checks.
                if (f.FieldType == typeof(GameObject)) f.SetValue(script, root.transform.GetChild(0).gameObject);
            }
            return script;
        }
        Panel<TuMoi>(); Panel<hddonhang>(); Panel<qc>(); Panel<cho>(); Panel<maxcap>(); Panel<shop>();
        Panel<upgrade>(); Panel<lencap>(); Panel<thieutien>(); Panel<gdthanhcong>(); Panel<chucmung>();
        Panel<momarket>(); Panel<checkinternet>(); Panel<motradingmarket>(); Panel<giay>(); Panel<hdchaomung>();
        Panel<nhakho>(); Panel<khonongsan>(); Panel<nangcapnhakho>(); Panel<setting>(); Panel<nangcapkhonongsan>();
        Panel<muavatnuoi>(); Panel<hdtrongcay1>(); Panel<trongcay2>(); Panel<hdEnd>();
        var translate = Panel<translateLanguage>();
        // The Vietnamese name carries accented letters and the English one none, so each passes
        // the check of its own culture.
        translate.vni = "Tiếng Việt";
        translate.eng = "English";
        popup = Panel<dialogUplevel>().gameObject;
        Engine.Step(0);
        return panels.SelectMany(p => Enumerable.Range(0, 9).Select(i => p.transform.GetChild(i).gameObject).Append(p))
            .SelectMany(go => new[] { go.GetComponent<Text>().text, go.GetComponent<Image>().sprite?.name })
            .Where(s => s != null).ToList();
    }

    [Fact]
    public void EveryLocalizerFollowsTheSystemLanguage()
    {
        var vietnamese = Shown("vi-VN", out var popup);
        // Both cultures yield 33 strings. Popup child 0 ends at x 2 under vi-VN and at x 1 under
        // en-US.
        Assert.Equal(33, vietnamese.Count);
        Assert.All(vietnamese, s => Assert.True(Vietnamese(s), s));
        Assert.Contains("Đơn hàng", vietnamese);
        Assert.Equal(2, popup.transform.GetChild(0).position.x);

        var english = Shown("en-US", out popup);
        Assert.Equal(33, english.Count);
        Assert.All(english, s => Assert.False(Vietnamese(s), s));
        Assert.Contains("Order", english);
        Assert.Equal(1, popup.transform.GetChild(0).position.x);
    }
}
