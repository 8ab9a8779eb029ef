/// <summary>
/// Bakery; only its countdown and the diamond speed-up are here.
/// </summary>
public class ClickBakeHouse : tangtoc
{
    public void clickdiamon()
    {
        clickdiamond();
    }
}
