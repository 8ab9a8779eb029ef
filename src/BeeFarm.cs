/// <summary>
/// Bee farm; only its countdown and the diamond speed-up are here.
/// </summary>
public class BeeFarm : tangtoc
{
}
