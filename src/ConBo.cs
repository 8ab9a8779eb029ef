/// <summary>
/// Cow; only its countdown and the diamond speed-up are here.
/// </summary>
public class ConBo : tangtoc
{
}
