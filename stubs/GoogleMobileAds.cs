// Stand-in for the ads plug-in's types that the game's ad client interfaces name; nothing calls a member.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
