/*
 * Lists native ad kinds; CustomTemplate, valued zero, is the only member.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
