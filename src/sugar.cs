/// <summary>
/// Sugar mill; only its countdown and the diamond speed-up are here.
/// </summary>
public class sugar : tangtoc
{
}
