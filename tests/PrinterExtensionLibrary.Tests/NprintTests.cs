/*
 * Checks the N-print helper, which limits how many pages across (JobNPrintNum2) and high
 * (JobNPrintNum1) fit on the current page size. Counts that do not fit fall back to smaller ones,
 * and counts that cannot fit at all are marked NotSelectable. Change rules set the output paper
 * size from the counts. Each test first builds the helper over its collection and then calls the
 * helper's static methods.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class NprintTests
    {
        private readonly FeatureCollection features = SamplePrinter.Open().FeatureCollection;

        private NPrint_Feature Feature(string name)
        {
            return (NPrint_Feature)features[name];
        }

        private string Choice(string name)
        {
            return ((Feature_PickOne)features[name]).SelectedOption.OptionName;
        }

        [Fact]
        public void CountsFallBackWhenTheyDoNotFitThePaper()
        {
            // The helper must exist over this collection before the counts change, otherwise the
            // fallback is not applied.
            new Nprint(features);

            // On A4, from one page each way, two pages high do not fit: both go back to one.
            features["JobNPrintNum1"].SetOption("Page_2");
            Assert.Equal("Page_1", Choice("JobNPrintNum1"));

            // Two across fit A5; on a postcard three across fit only two pages high.
            features["PageMediaSize"].SetOption("ISOA5");
            features["JobNPrintNum2"].SetOption("Page_2");
            Assert.Equal("Page_2", Choice("JobNPrintNum2"));
            features["PageMediaSize"].SetOption("JapanHagakiPostcard");
            features["JobNPrintNum2"].SetOption("Page_3");
            // On a postcard, three across lowers the height count to Page_2 and sets warning 215
            // on the type feature.
            Assert.Equal("Page_2", Choice("JobNPrintNum1"));
            Assert.Equal("Page_3", Choice("JobNPrintNum2"));
            Assert.Equal(Resources.IDS_WARNING_215, Feature("JobNPrintType").ErrorMsg);

            // The change rules follow the counts; back at one page each way the text goes.
            Assert.Equal("NPrint_Output", Choice("JobOutputPaperSize"));
            // Once both counts are back at Page_1, the warning becomes an empty string and the
            // output size returns to SameAsPaperSize.
            features["JobNPrintNum1"].SetOption("Page_1");
            features["JobNPrintNum2"].SetOption("Page_1");
            Assert.Equal("", Feature("JobNPrintType").ErrorMsg);
            Assert.Equal("SameAsPaperSize", Choice("JobOutputPaperSize"));
        }

        [Fact]
        public void PossibilityAllowsAnInchMoreForListedSizes()
        {
            // The same A5 dimensions fit 1 by 2 but not 2 by 2 or 1 by 3, while Custom with those
            // dimensions accepts 1 by 3. A postcard's dimensions fail even at 1 by 1.
            Assert.True(Nprint.CheckNPrintPossibility("ISOA5", 148000, 210000, "Page_1", "Page_2"));
            Assert.False(Nprint.CheckNPrintPossibility("ISOA5", 148000, 210000, "Page_2", "Page_2"));
            Assert.False(Nprint.CheckNPrintPossibility("ISOA5", 148000, 210000, "Page_1", "Page_3"));
            Assert.True(Nprint.CheckNPrintPossibility("Custom", 148000, 210000, "Page_1", "Page_3"));
            Assert.False(Nprint.CheckNPrintPossibility("JapanHagakiPostcard", 100000, 148000, "Page_1", "Page_1"));
        }

        [Fact]
        public void CountsThatCannotFitThePaperAreNotSelectable()
        {
            new Nprint(features);
            // On the default A4 page, the second height option is NotSelectable, the second across
            // option is free and the third across option is not.
            Nprint.SettingNprintConstState();
            Assert.Equal(ConstType.NotSelectable, Feature("JobNPrintNum1").Options[1].ConstState);
            Assert.Equal(ConstType.None, Feature("JobNPrintNum2").Options[1].ConstState);
            Assert.Equal(ConstType.NotSelectable, Feature("JobNPrintNum2").Options[2].ConstState);

            // A change of paper gives the options back to the rules first.
            features["PageMediaSize"].SetOption("JapanHagakiPostcard");
            // After a paper change the states are recomputed from the rules first, so the postcard
            // frees the second height option and blocks the third.
            Nprint.SettingNprintConstState();
            Assert.Equal(ConstType.None, Feature("JobNPrintNum1").Options[1].ConstState);
            Assert.Equal(ConstType.NotSelectable, Feature("JobNPrintNum1").Options[2].ConstState);

            // Not even one A3 page fits.
            features["PageMediaSize"].SetOption("ISOA3");
            // On A3 not even one page fits, so both count features are NotSelectable as a whole
            // rather than option by option.
            Nprint.SettingNprintConstState();
            Assert.Equal(ConstType.NotSelectable, Feature("JobNPrintNum1").ConstState);
            Assert.Equal(ConstType.NotSelectable, Feature("JobNPrintNum2").ConstState);
        }

        [Fact]
        public void FixedFormPaperPrintsOnFifteenByElevenInches()
        {
            new Nprint(features);
            // With the sample printer's settings, the output size is set to NorthAmerica15x11 and
            // SameAsPaperSize becomes NotSelectable.
            Nprint.ChangeOutputPaperSize();
            Assert.Equal("NorthAmerica15x11", Choice("JobOutputPaperSize"));
            Assert.Equal(ConstType.NotSelectable, ((Feature_PickOne)features["JobOutputPaperSize"]).Options.Find(x => x.OptionName == "SameAsPaperSize").ConstState);
        }
    }
}
