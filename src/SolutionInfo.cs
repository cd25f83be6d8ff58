using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// SolutionInfo
    /// </summary>
    public class SolutionInfo
    {
        /// <summary>
        /// Settings
        /// </summary>
        public List<FeatureSettings> Settings { get; set; }
    }
}
