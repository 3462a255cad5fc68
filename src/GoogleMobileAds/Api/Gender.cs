/*
 * Lists the gender values Unknown, Male and Female, with Unknown as zero.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
