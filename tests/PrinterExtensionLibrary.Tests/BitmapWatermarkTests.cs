/*
 * Exercises the bitmap watermark helper. It fills the picture panel (file path and scale) from the
 * XML under the user bag's WatermarkBitmap key and keeps a newest-first list of recent picture
 * paths on the path feature. It also greys out the Bitmap watermark option when nothing valid is
 * stored. The panel is filled and tracked while JobWatermark has Bitmap selected. Open rebuilds
 * the printer and helper and keeps both in fields, so that Dispose can clear the helper's file
 * path after each test.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class BitmapWatermarkTests : IDisposable
    {
        /// <summary>
        /// Each Open call replaces both fields, so Dispose acts on the last helper built.
        /// </summary>
        private PrintHelperManager manager;
        private BitmapWatermark bitmapWatermark;

        /// <summary>
        /// A null argument leaves the WatermarkBitmap key unset, and any other string is stored as
        /// given, even when it is not well-formed XML.
        /// </summary>
        private FeatureCollection Open(string stored)
        {
            manager = SamplePrinter.Open(x =>
            {
                if (stored != null)
                {
                    x.UserProperties.SetString("WatermarkBitmap", stored);
                }
            });
            bitmapWatermark = new BitmapWatermark(manager.FeatureCollection, manager.PropBagHelper);
            return manager.FeatureCollection;
        }

        /// <summary>
        /// For example, Stored("a.bmp", 150) nests an Option of a.bmp under JobChooseFilePath and
        /// an Option of 150 under JobBitmapScale, inside BitmapPanelValue.
        /// </summary>
        private static string Stored(string path, int scale)
        {
            return "<BitmapPanelValue><JobChooseFilePath><Option>" + path + "</Option></JobChooseFilePath>"
                + "<JobBitmapScale><Option>" + scale + "</Option></JobBitmapScale></BitmapPanelValue>";
        }

        /// <summary>
        /// Clears the chosen path so that a picture set in one test does not carry into the next.
        /// </summary>
        public void Dispose()
        {
            bitmapWatermark.SetBitmapFilePathToNull();
        }

        [Fact]
        public void PicturePanelIsFilledFromTheUserBagKeptAndSaved()
        {
            // A real temporary file is used because a path that does not exist is rejected with a
            // warning, as tested below.
            string picture = SamplePrinter.TemporaryFile(".bmp");
            FeatureCollection features = Open(Stored(picture, 150));
            Feature_FilePath path = (Feature_FilePath)features["JobChooseFilePath"];
            Feature_Numeric scale = (Feature_Numeric)features["JobBitmapScale"];

            // Choosing Bitmap loads the stored panel, so the path, its shown value, the first
            // recent entry and the scale all take the stored values.
            features["JobWatermark"].SetOption("Bitmap");
            Assert.Equal(picture, path.StringValue);
            Assert.Equal(picture, path.DisplayStringValue);
            Assert.Equal(picture, path.Options[0]);
            Assert.Equal(150, scale.Value);

            // Another watermark keeps the panel as it was left, not as it was saved.
            scale.Value = 200;
            // On switching back to Bitmap, the scale of 200 set before Text is restored, and the
            // 100 set while Text was chosen is discarded.
            features["JobWatermark"].SetOption("Text");
            scale.Value = 100;
            features["JobWatermark"].SetOption("Bitmap");
            Assert.Equal(200, scale.Value);

            // Saving writes the current panel, so the XML holds the picture path and a scale of
            // 200.
            bitmapWatermark.SaveUserPropertybag();
            XElement saved = XElement.Parse(manager.PropBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.USER, "WatermarkBitmap"));
            Assert.Equal(picture, saved.Element("JobChooseFilePath").Value);
            Assert.Equal("200", saved.Element("JobBitmapScale").Value);
        }

        [Fact]
        public void RecentPicturesAreTenAtMostNewestFirst()
        {
            FeatureCollection features = Open(null);
            Feature_FilePath path = (Feature_FilePath)features["JobChooseFilePath"];
            // Creates eleven distinct files, which is one more than the recent list keeps.
            string[] pictures = Enumerable.Range(0, 11).Select(x => SamplePrinter.TemporaryFile(".bmp")).ToArray();

            // Only while the picture watermark is chosen.
            Assert.Null(BitmapWatermark.ProcessFilePath(pictures[0]));
            Assert.Empty(path.Options);

            features["JobWatermark"].SetOption("Bitmap");
            foreach (string picture in pictures)
            {
                path.StringValue = picture;
            }
            // After eleven picks the oldest drops out, leaving the last ten newest first, which
            // are pictures 10 down to 1.
            Assert.Equal(pictures.Skip(1).Reverse(), path.Options);

            // Picking a path that is already listed moves it to the front without duplicating it,
            // so the count stays at 10.
            path.StringValue = pictures[5];
            Assert.Equal(pictures[5], path.Options[0]);
            Assert.Equal(10, path.Options.Count);

            // A missing file sets warning 201 and keeps the previously accepted path.
            path.StringValue = pictures[5] + ".missing";
            Assert.Equal(Resources.IDS_WARNING_201, path.ErrorMsg);
            Assert.Equal(pictures[5], path.StringValue);

            // A printer without the watermark feature takes a path with no check.
            XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
            // Removes the JobWatermark feature from the capabilities before the collection is
            // built from them.
            manager = SamplePrinter.Open(x => x.Ticket.GetCapabilities().XmlNode.Root.Elements(psf + "Feature")
                .First(e => (string)e.Attribute("name") == "ns0000:JobWatermark").Remove());
            bitmapWatermark = new BitmapWatermark(manager.FeatureCollection, manager.PropBagHelper);
            path = (Feature_FilePath)manager.FeatureCollection["JobChooseFilePath"];
            // No warning is set and nothing enters the recent list.
            path.StringValue = pictures[0];
            Assert.Null(path.ErrorMsg);
            Assert.Empty(path.Options);
        }

        [Fact]
        public void PictureOptionIsGreyedWhenNothingValidIsStored()
        {
            // Neither a missing key nor an unterminated root element gives a usable panel.
            foreach (string stored in new[] { null, "<BitmapPanelValue>" })
            {
                FeatureCollection features = Open(stored);
                Feature_PickOne watermark = (Feature_PickOne)features["JobWatermark"];
                watermark.SetOption("Bitmap");

                // With nothing valid stored, the selection moves from Bitmap to NO, Bitmap becomes
                // NotSelectable and the collection's grey flag is set.
                bitmapWatermark.SetBitmapOptionState();
                Assert.Equal("NO", watermark.SelectedOption.OptionName);
                Assert.Equal(ConstType.NotSelectable, watermark.Options.Find(x => x.OptionName == "Bitmap").ConstState);
                Assert.True(features.IsBitmapOptionGray);
            }

            // An empty path with a scale still counts as valid, so Bitmap stays selectable.
            FeatureCollection valid = Open(Stored("", 100));
            bitmapWatermark.SetBitmapOptionState();
            Assert.Equal(ConstType.None, ((Feature_PickOne)valid["JobWatermark"]).Options.Find(x => x.OptionName == "Bitmap").ConstState);
        }
    }
}
