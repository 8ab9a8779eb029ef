/// <summary>
/// Honey factory; only its countdown and the diamond speed-up are here.
/// </summary>
public class HoneyFactory : tangtoc
{
}
