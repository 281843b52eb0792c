// Stand-in for the Google Mobile Ads plug-in, not its code: the types its client interfaces name.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
