/// <summary>
/// Field plot; only its countdown and the diamond speed-up are here.
/// </summary>
public class trongNongSan : tangtoc
{
}
