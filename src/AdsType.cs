/// <summary>
/// The ad networks GoogleAdsController can show.
/// </summary>
public enum AdsType
{
	Admob,
	Unity,
	Vungle
}
