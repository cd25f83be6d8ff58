/*
 * Checks the list of panel titles and content rows that ListViewElementManager builds for a
 * PrintHelperManager. It also checks how that list changes with driver properties, queue
 * properties, the source application and the capabilities. Rows flattens the list into strings so
 * that a whole layout can be compared at once. Later facts expand and collapse panels through the
 * manager and a title. The last fact asks a content row for the first feature in its panel that
 * fails validation.
 */
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using Microsoft.Samples.Printing.PrinterExtension.Types;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class PanelListTests
    {
        /// <summary>
        /// Titles become TYPE/depth and content rows -TYPE/depth; a bypass title at depth 1 gives
        /// BYPASSPAPER/1, and its content row gives -BYPASSPAPER/1.
        /// </summary>
        private static string[] Rows(ListViewElementManager manager)
        {
            return manager.ListViewElementList.Select(x => (x is ListViewElementTitle ? "" : "-") + x.ListViewType + "/" + x.Depth).ToArray();
        }

        [Fact]
        public void PanelListBuildsTitlesAndRowsFromTheDriverAndQueue()
        {
            ListViewElementManager manager = new ListViewElementManager(SamplePrinter.Open());

            // Each content row directly follows its title, and nested titles sit at depth 1 after
            // a depth 0 title. PAPER/0 carries AUTOTRAYPAPERSETTING, BYPASSPAPER and
            // COVERSSEPARATORS but has no content row of its own, and OUTPUT/0 carries only
            // FINISHING.
            Assert.Equal(new[]
            {
                "COMMONLYUSED/0", "-COMMONLYUSED/0",
                "PAPER/0", "AUTOTRAYPAPERSETTING/1", "-AUTOTRAYPAPERSETTING/1", "BYPASSPAPER/1", "-BYPASSPAPER/1", "COVERSSEPARATORS/1", "-COVERSSEPARATORS/1",
                "OUTPUT/0", "FINISHING/1", "-FINISHING/1",
                "GRAPHICS/0", "-GRAPHICS/0",
                "BOOKLET/0", "-BOOKLET/0",
                "LAYOUT/0", "POSTERMIX/1", "-POSTERMIX/1", "MARGINS/1", "-MARGINS/1", "PRINTPOSITION/1", "-PRINTPOSITION/1",
                "DETAIL/0", "-DETAIL/0",
                "ACCOUNTING/0", "-ACCOUNTING/0",
                "WATERMARK/0", "-WATERMARK/0", "ANNOTATION/1", "-ANNOTATION/1"
            }, Rows(manager));
            // Index 2 is the PAPER title, whose name comes from the resources and which uses the
            // collapsible template. Index 13 is the GRAPHICS content row, which has a template of
            // its own.
            Assert.Equal(Resources.IDS_UILAYOUT_TITLE_PAPERPANEL, manager.ListViewElementList[2].TitleName);
            Assert.Equal("CollapsiblePanelTemplate", manager.ListViewElementList[2].TemplateName);
            Assert.Equal("GraphicsPanelTemplate", manager.ListViewElementList[13].TemplateName);
            // At start the first title is visible and its content row is not.
            Assert.Equal(new[] { true, false }, manager.ListViewElementList.Take(2).Select(x => x.IsVisible));
        }

        [Fact]
        public void PanelsFollowThePlatformLanguageColourAndFinishingUnits()
        {
            // The SwanB platform adds an NPRINT panel and drops the graphics, booklet, margins and
            // finishing panels.
            ListViewElementManager swanB = new ListViewElementManager(SamplePrinter.Open(x => x.DriverProperties.SetString("VP_Platform", "SwanB")));
            string[] rows = Rows(swanB);
            Assert.Contains("NPRINT/1", rows);
            Assert.DoesNotContain("GRAPHICS/0", rows);
            Assert.DoesNotContain("BOOKLET/0", rows);
            Assert.DoesNotContain("MARGINS/1", rows);
            Assert.DoesNotContain("FINISHING/1", rows);

            // TIFF6 output adds two stamp panels under a depth 0 title.
            ListViewElementManager tiff = new ListViewElementManager(SamplePrinter.Open(x => x.DriverProperties.SetString("VP_PDL", "TIFF6")));
            Assert.Contains("STAMP1/1", Rows(tiff));
            Assert.Contains("STAMP2/1", Rows(tiff));

            // The LTC platform with VP_ColorDevice false leaves out the GRAPHICS panel.
            ListViewElementManager monochrome = new ListViewElementManager(SamplePrinter.Open(x =>
            {
                x.DriverProperties.SetString("VP_Platform", "LTC");
                x.DriverProperties.SetString("VP_ColorDevice", "false");
            }));
            Assert.DoesNotContain("GRAPHICS/0", Rows(monochrome));

            // With the punch unit, staple unit and booklet tray all OFF in the queue properties,
            // FINISHING is left out.
            ListViewElementManager noUnits = new ListViewElementManager(SamplePrinter.Open(x =>
            {
                x.QueueProperties.SetString("Config:PunchUnit", "OFF");
                x.QueueProperties.SetString("Config:StapleUnit", "OFF");
                x.QueueProperties.SetString("Config:BookletTray", "OFF");
            }));
            Assert.DoesNotContain("FINISHING/1", Rows(noUnits));

            // VP_LTCDriver true removes both the annotation panel and the covers and separators
            // panel.
            ListViewElementManager ltcDriver = new ListViewElementManager(SamplePrinter.Open(x => x.DriverProperties.SetString("VP_LTCDriver", "true")));
            Assert.DoesNotContain("ANNOTATION/1", Rows(ltcDriver));
            Assert.DoesNotContain("COVERSSEPARATORS/1", Rows(ltcDriver));
        }

        [Fact]
        public void AccountingPanelIsLeftOutWhenOpenedFromAnApplication()
        {
            Assert.Contains("ACCOUNTING/0", Rows(new ListViewElementManager(SamplePrinter.Open())));
            // With a null source application ACCOUNTING is kept; with notepad.exe as the source it
            // is dropped.
            Assert.DoesNotContain("ACCOUNTING/0", Rows(new ListViewElementManager(SamplePrinter.Open(null, "notepad.exe"))));
        }

        [Fact]
        public void InboxDriverGetsTheInboxLayout()
        {
            PrinterExtensionEventArgs sample = SamplePrinter.Args();
            // Keeps the ticket, queue and user properties but passes null as the second argument
            // and an empty bag as the driver properties. The result is the four INBOX panels, each
            // title followed by its content row.
            PrinterExtensionEventArgs inbox = new PrinterExtensionEventArgs(sample.Ticket, null, new PrinterPropertyBag(), sample.QueueProperties, sample.UserProperties);
            ListViewElementManager manager = new ListViewElementManager(new PrintHelperManager(inbox));

            Assert.Equal(new[]
            {
                "PAPERINBOX/0", "-PAPERINBOX/0", "OUTPUTINBOX/0", "-OUTPUTINBOX/0", "GRAPHICSINBOX/0", "-GRAPHICSINBOX/0", "LAYOUTINBOX/0", "-LAYOUTINBOX/0"
            }, Rows(manager));

            // Without a quality display name and with one colour, there is no Graphics panel.
            XElement root = sample.Ticket.GetCapabilities().XmlNode.Root;
            XElement quality = root.Elements().First(x => (string)x.Attribute("name") == "psk:PageOutputQuality");
            quality.Elements().First(x => (string)x.Attribute("name") == "psk:DisplayName").Remove();
            // Removing the last option element of PageOutputColor is what leaves a single colour.
            root.Elements().First(x => (string)x.Attribute("name") == "psk:PageOutputColor").Elements().Last().Remove();
            // The new manager is built from the same inbox arguments, which hold the same ticket,
            // so it reads the edited capabilities.
            manager = new ListViewElementManager(new PrintHelperManager(inbox));

            Assert.Equal(new[] { "PAPERINBOX/0", "-PAPERINBOX/0", "OUTPUTINBOX/0", "-OUTPUTINBOX/0", "LAYOUTINBOX/0", "-LAYOUTINBOX/0" }, Rows(manager));
        }

        [Fact]
        public void ExpandingShowsTheRowsUnderATitleAndCollapsingHidesThemAll()
        {
            ListViewElementManager manager = new ListViewElementManager(SamplePrinter.Open());
            ListViewElementTitle paper = (ListViewElementTitle)manager.ListViewElementList[2];
            ListViewElementTitle bypass = (ListViewElementTitle)manager.ListViewElementList[5];
            ListViewElement bypassRow = manager.ListViewElementList[6];

            // Expanding a row opens every title above it, here the bypass title and the PAPER
            // title; the COMMONLYUSED content row at index 1 stays hidden.
            manager.Expand(bypassRow);
            Assert.True(paper.IsExpanded);
            Assert.True(bypass.IsExpanded);
            Assert.True(bypassRow.IsVisible);
            Assert.False(manager.ListViewElementList[1].IsVisible);

            // Collapsing PAPER also collapses and hides the nested bypass title and its row.
            paper.ToggleCollapse();
            Assert.False(bypass.IsExpanded);
            Assert.False(bypass.IsVisible);
            Assert.False(bypassRow.IsVisible);

            // ExpandFirstTitle makes the content row under the first title visible again.
            manager.ExpandFirstTitle();
            Assert.True(manager.ListViewElementList[1].IsVisible);
        }

        [Fact]
        public void InvalidFeatureIsTheFirstThatFailsInItsPanel()
        {
            PrintHelperManager printer = SamplePrinter.Open();
            ListViewElementManager manager = new ListViewElementManager(printer);
            // Finds the WATERMARK content row; with no text watermark chosen, nothing in the panel
            // fails.
            ListViewElementContent watermark = (ListViewElementContent)manager.ListViewElementList.First(x => x is ListViewElementContent && x.ListViewType == LISTVIEWGROUPTYPE.WATERMARK);
            Assert.Null(watermark.GetInvalidFeature());

            printer.FeatureCollection["JobWatermark"].SetOption("Text");
            // Selecting the Text watermark makes the still unset JobWatermarkText fail, and it is
            // returned as the same instance the collection holds.
            Assert.Same(printer.FeatureCollection["JobWatermarkText"], watermark.GetInvalidFeature());

            ((Feature_String)printer.FeatureCollection["JobWatermarkText"]).StringValue = SamplePrinter.Base64("Draft");
            // Once the text has a value, nothing in the panel fails.
            Assert.Null(watermark.GetInvalidFeature());
        }
    }
}
