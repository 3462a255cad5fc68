/*
 * After Unknown at minus one, SD through FullHD count from zero to three.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoQualityLevel
    {
        Unknown = -1, 
        SD, 
        HD, 
        XHD, 
        FullHD
    }
}
