/*
 * Loads each product count from PlayerPrefs once, in Awake, into a public field that other scripts
 * read through the static instance. The increment methods change a field and its key together, so
 * the two stay equal. tong is summed from all 32 fields on every read and never stored, and a key
 * that was never set loads as 0.
 */
using UnityEngine;

/// <summary>
/// Produce store: the stock of each product, kept in PlayerPrefs under the product's own name,
/// and tong, their sum, which cayLauNam and ConVit compare with the capacity "tongnongsan".
/// </summary>
public class managerNhaNongSan : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if more than one store wakes, the last one becomes the instance.
    /// </summary>
    public static managerNhaNongSan instance;
    public int lua, ngo, dua, khoai, mia, cachua, tao, egg;
    public int dao, le, banhmi1, banhmi2, banhmi3, banhmi4, applepie, cookies;
    public int cupcake, pancake, cheese, milk, applemilk, peachmilk, matong1, matong2;
    public int toastduck, grillpig, grillsheep, pizza1, pizza2, pizza3, pizza4, meatduck;
    /// <summary>
    /// Example: tao 3, egg 2 and every other field 0 give tong 5. A change to any field shows in
    /// the next read with no update call.
    /// </summary>
    public int tong
    {
        get
        {
            return lua + ngo + dua + khoai + mia + cachua + tao + egg + dao + le + banhmi1 +
                banhmi2 + banhmi3 + banhmi4 + applepie + cookies + cupcake + pancake + cheese +
                milk + applemilk + peachmilk + matong1 + matong2 + toastduck + grillpig +
                grillsheep + pizza1 + pizza2 + pizza3 + pizza4 + meatduck;
        }
    }
    void Awake()
    {
        instance = this;
        // A new save starts with room for 50 products.
        if (!PlayerPrefs.HasKey("tongnongsan"))
        {
            PlayerPrefs.SetInt("tongnongsan", 50);
        }
        // Each field reads the key spelled like the field, so a new product needs its own field, a
        // line here, a term in tong and its key, all kept in step.
        lua = PlayerPrefs.GetInt("lua");
        ngo = PlayerPrefs.GetInt("ngo");
        dua = PlayerPrefs.GetInt("dua");
        khoai = PlayerPrefs.GetInt("khoai");
        mia = PlayerPrefs.GetInt("mia");
        cachua = PlayerPrefs.GetInt("cachua");
        tao = PlayerPrefs.GetInt("tao");
        egg = PlayerPrefs.GetInt("egg");
        dao = PlayerPrefs.GetInt("dao");
        le = PlayerPrefs.GetInt("le");
        banhmi1 = PlayerPrefs.GetInt("banhmi1");
        banhmi2 = PlayerPrefs.GetInt("banhmi2");
        banhmi3 = PlayerPrefs.GetInt("banhmi3");
        banhmi4 = PlayerPrefs.GetInt("banhmi4");
        applepie = PlayerPrefs.GetInt("applepie");
        cookies = PlayerPrefs.GetInt("cookies");
        cupcake = PlayerPrefs.GetInt("cupcake");
        pancake = PlayerPrefs.GetInt("pancake");
        cheese = PlayerPrefs.GetInt("cheese");
        milk = PlayerPrefs.GetInt("milk");
        applemilk = PlayerPrefs.GetInt("applemilk");
        peachmilk = PlayerPrefs.GetInt("peachmilk");
        matong1 = PlayerPrefs.GetInt("matong1");
        matong2 = PlayerPrefs.GetInt("matong2");
        toastduck = PlayerPrefs.GetInt("toastduck");
        grillpig = PlayerPrefs.GetInt("grillpig");
        grillsheep = PlayerPrefs.GetInt("grillsheep");
        pizza1 = PlayerPrefs.GetInt("pizza1");
        pizza2 = PlayerPrefs.GetInt("pizza2");
        pizza3 = PlayerPrefs.GetInt("pizza3");
        pizza4 = PlayerPrefs.GetInt("pizza4");
        meatduck = PlayerPrefs.GetInt("meatduck");
    }
    /// <summary>
    /// Adds one apple and writes it at once, so tao 3 becomes 4 and "tao" becomes 4. It does not
    /// look at tong or "tongnongsan", and it does not call PlayerPrefs.Save.
    /// </summary>
    public void tangtao()
    {
        tao++;
        PlayerPrefs.SetInt("tao", tao);
    }
    /// <summary>
    /// Same pattern as tangtao, each for its own field and key.
    /// </summary>
    public void tangdao()
    {
        dao++;
        PlayerPrefs.SetInt("dao", dao);
    }
    public void tangle()
    {
        le++;
        PlayerPrefs.SetInt("le", le);
    }
    public void tangmeatduck()
    {
        meatduck++;
        PlayerPrefs.SetInt("meatduck", meatduck);
    }
}
