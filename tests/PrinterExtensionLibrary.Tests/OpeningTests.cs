/*
 * Checks what a PrintHelperManager opened through SamplePrinter.Open exposes after reading the
 * sample printer. It covers which Feature subclass each named feature becomes, the options and
 * selection it starts with, and how setting a value or option writes back into the print ticket
 * XML. TicketValue reads a written parameter straight out of the ticket document, so a fact can
 * compare the feature object with what the ticket holds. The last fact ties every validation
 * status to a warning string in the resources.
 */
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class OpeningTests
    {
        /// <summary>
        /// Namespace of the print schema framework elements; parameter values sit in the ticket as
        /// psf:ParameterInit elements directly under the root.
        /// </summary>
        private static readonly XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";

        /// <summary>
        /// Finds the first ParameterInit whose name attribute is the parameter name prefixed with
        /// ns0000: and returns its text. For JobBitmapScale it matches
        /// name="ns0000:JobBitmapScale". First throws if the ticket has no such entry, which fails
        /// the calling fact.
        /// </summary>
        private static string TicketValue(PrintHelperManager manager, string parameterName)
        {
            return manager.PrinterExtensionEventArgs.Ticket.XmlNode.Root.Elements(psf + "ParameterInit")
                .First(x => (string)x.Attribute("name") == "ns0000:" + parameterName).Value;
        }

        [Fact]
        public void OpeningBuildsEachFeatureWithItsTypeOptionsAndSelection()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;

            // Each name maps to one specific subclass, and the casts in the other facts rely on
            // these types.
            Assert.IsType<Feature_PaperSize>(features["JobOutputPaperSize"]);
            Assert.IsType<NPrint_Feature>(features["JobNPrintType"]);
            Assert.IsType<Feature_FilePath>(features["JobChooseFilePath"]);
            Assert.IsType<Feature_NPDLFormInfo>(features["PageNPDLFormFilePath"]);
            Assert.IsType<Feature_SeparatorString>(features["JobSeparatorLocations"]);
            Assert.IsType<Feature_ZoomValue>(features["JobScaleVertical"]);
            Assert.IsType<Feature_Numeric>(features["JobBitmapScale"]);
            Assert.IsType<Feature_String>(features["JobEmailAddress"]);
            // A name the sample printer does not build yields null from the indexer rather than an
            // exception.
            Assert.Null(features["PageWaterMarks"]);

            Feature_PickOne mediaSize = (Feature_PickOne)features["PageMediaSize"];
            Assert.Equal("Media Size", mediaSize.DisplayName);
            // PageMediaSize starts with eight options and ISOA4 selected; OptionName is the schema
            // name, while DisplayName is the shown text, A4.
            Assert.Equal(8, mediaSize.Options.Count);
            Assert.Equal("ISOA4", mediaSize.SelectedOption.OptionName);
            Assert.Equal("A4", mediaSize.SelectedOption.DisplayName);
        }

        [Fact]
        public void ChoosingAnOptionWritesTheTicketAndTheOnSwitchFollows()
        {
            PrintHelperManager manager = SamplePrinter.Open();
            Feature_PickOne form = (Feature_PickOne)manager.FeatureCollection["PageNPDLForm"];
            string changed = "";
            // Records only property names that start with Selected, each followed by a semicolon,
            // so the assertion below checks both which notifications fire and their order.
            form.PropertyChanged += (sender, e) => changed += e.PropertyName.StartsWith("Selected") ? e.PropertyName + ";" : "";

            // Turning the on switch on selects the ON option, and SelectedOption is raised before
            // SelectedOptionIsOn.
            form.SelectedOptionIsOn = true;

            Assert.Equal("ON", form.SelectedOption.OptionName);
            Assert.Equal("SelectedOption;SelectedOptionIsOn;", changed);
            // The choice must also reach the ticket XML as a psf:Option whose name carries the
            // ns0000 prefix.
            Assert.Contains("<psf:Option name=\"ns0000:ON\"", manager.PrinterExtensionEventArgs.Ticket.XmlNode.ToString());
        }

        [Fact]
        public void TextIsCheckedByTheValidatorItsNameCallsFor()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            features["JobEndJobEmail"].SetOption("ON");
            Feature_String email = (Feature_String)features["JobEmailAddress"];

            // StringValue takes Base64 of the UTF-8 text, which is what SamplePrinter.Base64
            // produces.
            email.StringValue = SamplePrinter.Base64("user@example.com");
            Assert.Null(email.ErrorMsg);

            // A space inside the address fails. The message is warning 24 filled with the display
            // name and the range 0 to 128, and IsValid agrees with the non-null ErrorMsg.
            email.StringValue = SamplePrinter.Base64("user @example.com");
            Assert.Equal(string.Format(Resources.IDS_WARNING_24, email.DisplayName, 0, 128), email.ErrorMsg);
            Assert.False(email.IsValid());
        }

        [Fact]
        public void NumericRangeAndMultipleComeFromTheCapabilities()
        {
            PrintHelperManager manager = SamplePrinter.Open();
            Feature_Numeric scale = (Feature_Numeric)manager.FeatureCollection["JobBitmapScale"];

            // Minimum 10, maximum 400, step 1 and default 100 all come from the printer
            // capabilities.
            Assert.Equal(10, scale.MinValue);
            Assert.Equal(400, scale.MaxValue);
            Assert.Equal(1, scale.Multiple);
            Assert.Equal(100, scale.Value);

            scale.Value = 150;
            // The ticket keeps the number as plain decimal text.
            Assert.Equal("150", TicketValue(manager, "JobBitmapScale"));
        }

        [Fact]
        public void ZoomValueIsAutomaticOrFixed()
        {
            PrintHelperManager manager = SamplePrinter.Open();
            Feature_ZoomValue zoom = (Feature_ZoomValue)manager.FeatureCollection["JobScaleHorizontal"];

            // With AutoScale on, SetScaleValue(150) makes 150 the shown value and widens the
            // maximum to 100000, yet the ticket receives 10000 rather than the scale value.
            zoom.AutoScale = true;
            zoom.SetScaleValue(150);
            Assert.Equal(100000, zoom.MaxValue);
            Assert.Equal(150, zoom.Value);
            Assert.Equal("10000", TicketValue(manager, "JobScaleHorizontal"));

            // Turning AutoScale off restores the 10 to 400 range with step 1 and brings the value
            // back to 100, even though 150 was set before.
            zoom.AutoScale = false;
            Assert.Equal(10, zoom.MinValue);
            Assert.Equal(400, zoom.MaxValue);
            Assert.Equal(1, zoom.Multiple);
            Assert.Equal(100, zoom.Value);
            zoom.Value = 150;
            // In fixed mode the ticket holds the value times 100, so 150 is written as 15000.
            Assert.Equal("15000", TicketValue(manager, "JobScaleHorizontal"));
        }

        [Fact]
        public void SeparatorLocationsAreSortedOnOk()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            // While JobInsertSeparators is OFF the locations are not checked, so it is switched ON
            // first.
            features["JobInsertSeparators"].SetOption("ON");
            Feature_SeparatorString locations = (Feature_SeparatorString)features["JobSeparatorLocations"];

            // An accepted list is rewritten by IsValid in ascending numeric order without the
            // trailing comma, so 30,5,12, becomes 5,12,30.
            locations.StringValue = "30,5,12,";
            Assert.True(locations.IsValid());
            Assert.Equal("5,12,30", locations.StringValue);

            // The list 1,05 is rejected, and ErrorMsg then holds warning 211.
            locations.StringValue = "1,05";
            Assert.False(locations.IsValid());
            Assert.Equal(Resources.IDS_WARNING_211, locations.ErrorMsg);
        }

        [Fact]
        public void OutputPaperSizesListSpecialEntriesFirstUnlessTiff()
        {
            Feature_PaperSize sorted = (Feature_PaperSize)SamplePrinter.Open().FeatureCollection["JobOutputPaperSize"];
            // Outside TIFF, FitToImageSize and SameAsPaperSize come first in either order, hence
            // the OrderBy. The rest follow in letter order of display name, where North
            // America15x11 comes before NPrint Output.
            Assert.Equal(new[] { "FitToImageSize", "SameAsPaperSize" }, sorted.Options.Take(2).Select(x => x.OptionName).OrderBy(x => x));
            Assert.Equal(new[] { "A3", "A4", "A5", "B4 (JIS)", "B5 (JIS)", "Letter", "North America15x11", "NPrint Output", "Postcard" },
                         sorted.Options.Skip(2).Select(x => x.DisplayName));

            // With VP_PDL set to TIFF6, the first three options are SameAsPaperSize,
            // FitToImageSize and NPrint_Output in that fixed order.
            Feature_PaperSize tiff = (Feature_PaperSize)SamplePrinter.Open(x => x.DriverProperties.SetString("VP_PDL", "TIFF6")).FeatureCollection["JobOutputPaperSize"];
            Assert.Equal(new[] { "SameAsPaperSize", "FitToImageSize", "NPrint_Output" }, tiff.Options.Take(3).Select(x => x.OptionName));
        }

        [Fact]
        public void OptionImageKeysFollowTheirFeature()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            // Options[1] is the second option of each feature.
            Option_PickOne twoUp = ((Feature_PickOne)features["JobNUpAllDocumentsContiguously"]).Options[1];
            Option_PickOne text = ((Feature_PickOne)features["JobWatermark"]).Options[1];

            Assert.Equal("2", twoUp.OptionName);
            // The key is the feature name, an underscore and the option name: feature
            // JobNUpAllDocumentsContiguously with option 2 gives JobNUpAllDocumentsContiguously_2.
            Assert.Equal("JobNUpAllDocumentsContiguously_2", twoUp.ImageResKey);
            Assert.Equal("JobWatermark_Text", text.ImageResKey);
        }

        [Fact]
        public void EveryValidationStatusNamesAWarningThatResourcesHold()
        {
            // Pins one warning to its English text.
            Assert.StartsWith("Memory is insufficient", Resources.IDS_WARNING_55);
            // Each status value n must have a string named IDS_WARNING_n; GetString returns null
            // for a missing name, and that fails NotNull.
            foreach (EnumStringValidationStatus status in System.Enum.GetValues(typeof(EnumStringValidationStatus)))
            {
                Assert.NotNull(Resources.ResourceManager.GetString("IDS_WARNING_" + (int)status));
            }
        }
    }
}
