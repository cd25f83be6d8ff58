using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Feature settings
    /// </summary>
    public class FeatureSettings
    {
        /// <summary>
        /// FeatureName
        /// </summary>
        public string FeatureName { get; set; }
        
        /// <summary>
        /// Options
        /// </summary>
        public List<string> Options { get; set; }

        /// <summary>
        /// SettingType
        /// </summary>
        public FEATURESETTINGTYPE SettingType { get; set; }

        /// <summary>
        /// FeatureDataType
        /// </summary>
        public FEATUREDATATYPE FeatureDataType { get; set; }
   
        /// <summary>
        /// PropDataType
        /// </summary>
        public PropertyBagHelper.DATATYPE PropDataType { get; set; }
    }
}
