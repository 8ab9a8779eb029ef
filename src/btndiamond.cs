/*
 * Forwards a diamond button's click to the object that owns the button, two levels up the
 * transform hierarchy. Each method calls the diamond handler on one component type there. The
 * method wired to a button must match the component on that grandparent object. Otherwise
 * GetComponent returns null and the call throws a NullReferenceException.
 */
using UnityEngine;
using UnityEngine.UI;


public class btndiamond : MonoBehaviour
{

    public void clickodat()
    {
        transform.parent.parent.gameObject.GetComponent<trongNongSan>().clickdiamond();
    }
    public void clickbake()
    {
        // ClickBakeHouse exposes clickdiamon rather than clickdiamond, so this call uses that
        // name.
        transform.parent.parent.gameObject.GetComponent<ClickBakeHouse>().clickdiamon();
    }
    public void clickbeefarm()
    {
        transform.parent.parent.gameObject.GetComponent<BeeFarm>().clickdiamond();
    }
    public void clickhoneyfactory()
    {
        transform.parent.parent.gameObject.GetComponent<HoneyFactory>().clickdiamond();
    }
    public void clickmeatgrill()
    {
        transform.parent.parent.gameObject.GetComponent<meatgrill>().clickdiamond();
    }
    public void clickmilkfactory()
    {
        transform.parent.parent.gameObject.GetComponent<MilkFactory>().clickdiamond();
    }
    public void clickpizzahouse()
    {
        transform.parent.parent.gameObject.GetComponent<PizzaHouse>().clickdiamond();
    }
    public void clicksugar()
    {
        transform.parent.parent.gameObject.GetComponent<sugar>().clickdiamond();
    }
    public void clickmayxay()
    {
        transform.parent.parent.gameObject.GetComponent<mayxay>().clickdiamond();
    }
    public void clickmarket()
    {
    }
    public void clicktrademarket()
    {
    }
    public void clickbo()
    {
        transform.parent.parent.gameObject.GetComponent<ConBo>().clickdiamond();
    }
    public void clickcuu()
    {
        transform.parent.parent.gameObject.GetComponent<ConCuu>().clickdiamond();
    }
    public void clickga()
    {
        transform.parent.parent.gameObject.GetComponent<ConGa>().clickdiamond();
    }
    public void clickheo()
    {
        transform.parent.parent.gameObject.GetComponent<ConHeo>().clickdiamond();
    }
    public void clickvit()
    {
        transform.parent.parent.gameObject.GetComponent<ConVit>().clickdiamond();
    }
    public void clicktao()
    {
        // cayLauNam also uses the clickdiamon spelling.
        transform.parent.parent.gameObject.GetComponent<cayLauNam>().clickdiamon();
    }

}
