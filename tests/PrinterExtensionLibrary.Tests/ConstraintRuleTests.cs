/*
 * Drives the sample printer's constraint rules through feature selections and property bag values,
 * then reads back the constraint states and selections they produce. Display rules mark whole
 * features or single options NotSelectable or Invalid while their trigger holds, and clear them
 * when it goes. Change rules set a solution option after a choice. Document property rules act
 * only when the collection is built. Several tests edit the ticket or capabilities XML inside the
 * Open callback, before the collection is built from them, to make a rule's condition true or
 * false.
 */
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension;
using Microsoft.Samples.Printing.PrinterExtension.Types;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class ConstraintRuleTests
    {
        /// <summary>
        /// Namespace of the Feature and Option elements in the ticket and capabilities XML.
        /// </summary>
        private static readonly XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";

        /// <summary>
        /// Finds a Feature element by its qualified name attribute, and First throws if the name is
        /// absent, which fails the test.
        /// </summary>
        private static XElement FeatureElement(XDocument document, string qualifiedName)
        {
            return document.Root.Elements(psf + "Feature").First(x => (string)x.Attribute("name") == qualifiedName);
        }

        /// <summary>
        /// Returns the constraint state of one named option of a pick-one feature, and First throws
        /// if the option is not offered.
        /// </summary>
        private static ConstType OptionState(FeatureCollection features, string featureName, string optionName)
        {
            return ((Feature_PickOne)features[featureName]).Options.First(x => x.OptionName == optionName).ConstState;
        }

        [Fact]
        public void DisplayRuleConstrainsFeaturesAndOptionsUntilItsTriggerGoes()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;

            // Booklet ON constrains the duplex feature as a whole but only some N-up options, so
            // 16 becomes NotSelectable while 4 stays free.
            features["JobBooklet"].SetOption("ON");
            Assert.Equal(ConstType.NotSelectable, features["JobDuplexAllDocumentsContiguously"].ConstState);
            Assert.Equal(ConstType.NotSelectable, OptionState(features, "JobNUpAllDocumentsContiguously", "16"));
            Assert.Equal(ConstType.None, OptionState(features, "JobNUpAllDocumentsContiguously", "4"));
            // The staple target is negated: every option but None and SaddleStitch.
            Assert.Equal(ConstType.NotSelectable, OptionState(features, "JobStapleAllDocuments", "StapleTopLeft"));
            Assert.Equal(ConstType.None, OptionState(features, "JobStapleAllDocuments", "SaddleStitch"));

            // Removing the trigger restores None on every feature and option the rule touched.
            features["JobBooklet"].SetOption("OFF");
            Assert.Equal(ConstType.None, features["JobDuplexAllDocumentsContiguously"].ConstState);
            Assert.Equal(ConstType.None, OptionState(features, "JobNUpAllDocumentsContiguously", "16"));
            Assert.Equal(ConstType.None, OptionState(features, "JobStapleAllDocuments", "StapleTopLeft"));
        }

        [Fact]
        public void InvalidOutweighsNotSelectable()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            // Under N-up 2 the horizontal scale reads Invalid, and turning independent scaling on
            // changes it to NotSelectable, so the Invalid result depends on scaling staying off.
            features["JobNUpAllDocumentsContiguously"].SetOption("2");

            Assert.Equal(ConstType.Invalid, features["JobScaleHorizontal"].ConstState);
            features["JobIndependentScaling"].SetOption("ON");
            Assert.Equal(ConstType.NotSelectable, features["JobScaleHorizontal"].ConstState);
        }

        [Fact]
        public void PropertyBagValuesTriggerDisplayRules()
        {
            // The unmodified sample leaves both features free, which is the baseline for the
            // bag-driven case.
            FeatureCollection sample = SamplePrinter.Open().FeatureCollection;
            Assert.Equal(ConstType.None, sample["PageOutputColor"].ConstState);
            Assert.Equal(ConstType.None, sample["JobHolePunch"].ConstState);

            FeatureCollection features = SamplePrinter.Open(x =>
            {
                // One driver bag value and one queue bag value each trigger an Invalid rule, on
                // the color feature and the hole punch feature respectively.
                x.DriverProperties.SetString("VP_ColorDevice", "false");
                x.QueueProperties.SetString("Config:PunchUnit", "OFF");
            }).FeatureCollection;
            Assert.Equal(ConstType.Invalid, features["PageOutputColor"].ConstState);
            Assert.Equal(ConstType.Invalid, features["JobHolePunch"].ConstState);
        }

        [Fact]
        public void NegatedConditionHoldsForEveryOtherOption()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;

            // The order rule is negated over N-up. With 4, RightorBottom is Invalid and
            // RightBottom is free, with 2 it is the other way round, and the feature itself stays
            // None throughout.
            features["JobNUpAllDocumentsContiguously"].SetOption("4");
            Assert.Equal(ConstType.None, features["JobMultipleUpOrder"].ConstState);
            Assert.Equal(ConstType.Invalid, OptionState(features, "JobMultipleUpOrder", "RightorBottom"));
            Assert.Equal(ConstType.None, OptionState(features, "JobMultipleUpOrder", "RightBottom"));

            features["JobNUpAllDocumentsContiguously"].SetOption("2");
            Assert.Equal(ConstType.None, OptionState(features, "JobMultipleUpOrder", "RightorBottom"));
            Assert.Equal(ConstType.Invalid, OptionState(features, "JobMultipleUpOrder", "RightBottom"));
        }

        [Fact]
        public void InboxRuleHoldsWhenTheColorOptionDoesNotExist()
        {
            PrinterExtensionEventArgs sample = SamplePrinter.Args();
            // The inbox args reuse the sample's ticket and its queue and user bags, but pass null
            // as the second argument and an empty property bag as the third.
            PrinterExtensionEventArgs inbox = new PrinterExtensionEventArgs(sample.Ticket, null, new PrinterPropertyBag(), sample.QueueProperties, sample.UserProperties);
            // While the Color option is still offered, the inbox rule leaves the color feature
            // free.
            Assert.Equal(ConstType.None, new PrintHelperManager(inbox).FeatureCollection["PageOutputColor"].ConstState);

            // These edits change the ticket objects that both arg sets share. Color is removed
            // from the offered options and the ticket is switched to Monochrome, which makes the
            // inbox rule hold.
            FeatureElement(sample.Ticket.GetCapabilities().XmlNode, "psk:PageOutputColor").Elements(psf + "Option")
                .First(x => (string)x.Attribute("name") == "psk:Color").Remove();
            FeatureElement(sample.Ticket.XmlNode, "psk:PageOutputColor").Element(psf + "Option").SetAttributeValue("name", "psk:Monochrome");
            Assert.Equal(ConstType.Invalid, new PrintHelperManager(inbox).FeatureCollection["PageOutputColor"].ConstState);
            // The rule is for inbox drivers only.
            Assert.Equal(ConstType.None, new PrintHelperManager(sample).FeatureCollection["PageOutputColor"].ConstState);
        }

        [Fact]
        public void ChangeRuleSetsItsSolutionAfterAChoice()
        {
            // The clipping change rule requires TIFF6 as the driver bag's VP_PDL value.
            FeatureCollection features = SamplePrinter.Open(x => x.DriverProperties.SetString("VP_PDL", "TIFF6")).FeatureCollection;
            Feature_PickOne outputPaperSize = (Feature_PickOne)features["JobOutputPaperSize"];

            // Clipping ON selects FitToImageSize as the output size, and clipping OFF returns it
            // to SameAsPaperSize.
            features["JobClipping"].SetOption("ON");
            Assert.Equal("FitToImageSize", outputPaperSize.SelectedOption.OptionName);
            features["JobClipping"].SetOption("OFF");
            Assert.Equal("SameAsPaperSize", outputPaperSize.SelectedOption.OptionName);

            // Without a TIFF6 driver the rule does not hold.
            FeatureCollection sample = SamplePrinter.Open().FeatureCollection;
            sample["JobClipping"].SetOption("ON");
            Assert.Equal("SameAsPaperSize", ((Feature_PickOne)sample["JobOutputPaperSize"]).SelectedOption.OptionName);
        }

        [Fact]
        public void DocumentPropertyRulesApplyOnlyOnOpening()
        {
            FeatureCollection features = SamplePrinter.Open(x =>
            {
                // With an Inch regional setting and a JISB4 page in the ticket, opening replaces
                // JISB4 with the locale's default (ISOA4 if metric, otherwise NorthAmericaLetter)
                // and marks JISB4 Invalid.
                x.QueueProperties.SetString("Config:RegionalPaperSetting", "Inch");
                FeatureElement(x.Ticket.XmlNode, "psk:PageMediaSize").Element(psf + "Option").SetAttributeValue("name", "psk:JISB4");
            }).FeatureCollection;
            Feature_PickOne mediaSize = (Feature_PickOne)features["PageMediaSize"];
            Assert.Equal(Utilities.IsMetricLocal ? "ISOA4" : "NorthAmericaLetter", mediaSize.SelectedOption.OptionName);
            Assert.Equal(ConstType.Invalid, OptionState(features, "PageMediaSize", "JISB4"));

            // After opening, the rule no longer acts, so JISB4 can still be chosen even though it
            // is marked Invalid.
            mediaSize.SetOption("JISB4");
            Assert.Equal("JISB4", mediaSize.SelectedOption.OptionName);
        }

        [Fact]
        public void SolutionSkipsWhatThePrinterDoesNotOffer()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            // Booklet ON followed by postcard output makes the solution select an offered input
            // bin, Manual here, and turn booklet off.
            features["JobBooklet"].SetOption("ON");
            features["JobOutputPaperSize"].SetOption("JapanHagakiPostcard");
            // Tray5 and ManualFeed are not offered.
            Assert.Equal("Manual", ((Feature_PickOne)features["DocumentInputBin"]).SelectedOption.OptionName);
            Assert.Equal("OFF", ((Feature_PickOne)features["JobBooklet"]).SelectedOption.OptionName);

            // Adds a Tray5 option to the offered input bins, after which the solution selects
            // Tray5 for the same choice.
            FeatureCollection withTray5 = SamplePrinter.Open(x => FeatureElement(x.Ticket.GetCapabilities().XmlNode, "psk:DocumentInputBin")
                .Add(new XElement(psf + "Option", new XAttribute("name", "ns0000:Tray5")))).FeatureCollection;
            withTray5["JobOutputPaperSize"].SetOption("JapanHagakiPostcard");
            Assert.Equal("Tray5", ((Feature_PickOne)withTray5["DocumentInputBin"]).SelectedOption.OptionName);
        }
    }
}
