/*
 * Builds a paper-size pick-one feature through the base initializer, then reorders its options for
 * every page description language reported by the driver property bag except "TIFF6" and "ZX". The
 * comparison places four named special options ahead of all others and orders the remaining ones
 * alphabetically by display name.
 */
using System;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class Feature_PaperSize : Feature_PickOne
    {
        internal Feature_PaperSize()
        {
        }
        internal void Initialize(IPrintSchemaFeature ticketFeature, IPrintSchemaCapabilities capabilities,
                                    IPrintSchemaFeature capabilitiesFeature, PrintHelperManager _printHelperManager)
        {
            // for DisplayName
            base.Initialize(ticketFeature, capabilities, capabilitiesFeature, true, _printHelperManager);

            // The "VP_PDL" entry from the driver property bag decides whether the list is
            // reordered at all.
            String printer_vpdl = _printHelperManager.PropBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_PDL");
            if ((printer_vpdl != "TIFF6") &&
                (printer_vpdl != "ZX"))
            {
                // ReDISPLAY Combox
                this.Options.Sort(delegate(Option_PickOne a, Option_PickOne b)
                {
                    // Both options special: returning 0 means the comparison expresses no order
                    // between them.
                    if ((a.OptionName == "PrinterSetting" ||
                        a.OptionName == "SameAsPaperSize" ||
                        a.OptionName == "FitToImageSize" ||
                        a.OptionName == "ReduceToA3")
                        &&
                        (b.OptionName == "PrinterSetting" ||
                        b.OptionName == "SameAsPaperSize" ||
                        b.OptionName == "FitToImageSize" ||
                        b.OptionName == "ReduceToA3"))
                    {
                        return 0;
                    }
                    else if (a.OptionName == "PrinterSetting" ||
                        a.OptionName == "SameAsPaperSize" ||
                        a.OptionName == "FitToImageSize" ||
                        a.OptionName == "ReduceToA3")
                    {
                        // Only a is special, so it sorts first, e.g. a = "PrinterSetting", b =
                        // "A4" gives -1.
                        return -1;
                    }
                    else if (b.OptionName == "PrinterSetting" ||
                        b.OptionName == "SameAsPaperSize" ||
                        b.OptionName == "FitToImageSize" ||
                        b.OptionName == "ReduceToA3")
                    {
                        return 1;
                    }
                    else
                    {
                        // Ordinary sizes compare by display name with string.CompareTo, which is
                        // culture-sensitive.
                        return a.DisplayName.CompareTo(b.DisplayName);
                    }
                });              
            }
        }
    }
}
