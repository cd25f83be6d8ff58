/*
 * Holds one feature's constraint data: its name, an overall ConstType state, and two lists of
 * option names, one invalid and one not selectable.
 */
using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Driver Service constraint information
    /// </summary>
    public class DspConstInfo
    {
        public string FeatureName { get; set; }

        public ConstType FeatureConstState { get; set; }

        public List<string> InvalidOptions { get; set; }

        public List<string> NotSelectableOptions { get; set; }
    }
}
