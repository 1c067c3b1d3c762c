/*
 * Top or bottom banner placement values, passed when creating a banner view.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
	}
}
