/// <summary>
/// Pig; only its countdown and the diamond speed-up are here.
/// </summary>
public class ConHeo : tangtoc
{
}
