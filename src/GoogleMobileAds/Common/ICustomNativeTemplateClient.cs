using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Native ad client interface.
    public interface ICustomNativeTemplateClient
    {
        // Gets the native ad's template id.
        string GetTemplateId();

        // Gets the native ad's image associated with this key.
        byte[] GetImageByteArray(string key);

        // Gets all available assets in this native ad's mapping.
        List<string> GetAvailableAssetNames();

        // Gets the native ad's string asset associated with this key.
        string GetText(string key);

        // Informs the native ad a click occured on the specified asset.
        void PerformClick(string assetName);

        // Informs the native ad an impression occured.
        void RecordImpression();
    }
}
