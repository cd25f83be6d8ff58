/*
 * Adds one inbox-driver restriction entry, ID "0075", to the shared dspConstInfoList; the list
 * must already exist when addInboxDspConstInfo runs.
 */
using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public partial class ConstInfoMgr
    {
        private List<ConstInfo> dspConstInfoList;

        /// <summary>
        /// InBoxドライバの禁則情報を追加する
        /// </summary>
        private void addInboxDspConstInfo()
        {
            // Each call appends a new entry, so calling the method twice leaves two "0075" entries
            // in the list.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0075",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>() 
                {
                    new FeatureSettings()
                    {
                        // Group one ties PageOutputColor's Color option to setting type
                        // OptionNotExist.
                        FeatureName = "PageOutputColor",
                        Options = new List<string>() { "Color" },
                        SettingType = FEATURESETTINGTYPE.OptionNotExist
                    }
                },
                FeatureGroup2 = new List<FeatureSettings>() 
                {
                    new FeatureSettings()
                    {
                        // Group two names the same feature but sets no Options or SettingType.
                        FeatureName = "PageOutputColor"
                    }
                },
                ConstState = ConstType.Invalid
            });
        }
    }
}
