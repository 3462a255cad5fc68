// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): only the types that the game's
// GoogleMobileAds/Common interfaces name. Nothing here loads or shows an ad (AdmobHandler prints them).
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public enum AdPosition
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
