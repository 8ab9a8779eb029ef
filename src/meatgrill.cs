/// <summary>
/// Meat grill; only its countdown and the diamond speed-up are here.
/// </summary>
public class meatgrill : tangtoc
{
}
