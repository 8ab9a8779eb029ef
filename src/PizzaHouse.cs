/// <summary>
/// Pizza house; only its countdown and the diamond speed-up are here.
/// </summary>
public class PizzaHouse : tangtoc
{
}
