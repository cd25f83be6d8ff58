/*
 * Tests the NPDL form helper, which reads the binary header of a chosen form file and checks it.
 * It shows the header fields as eleven display rows on the path feature, and sets the paper, tray
 * and orientation features from it. FormFile builds a header by marshalling a FormInfo structure
 * into a temporary file, so each field lies where the reader looks for it. xUnit builds a fresh
 * collection and helper through the constructor for each test. Dispose sets the sample printer's
 * static paper-compatibility answer back to 0x10, because one test changes it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class NPDLFormTests : IDisposable
    {
        /// <summary>
        /// These are the paper size values written into the header. A4 and A3 are accepted, A5
        /// output under an A4 image is rejected, and so is the postcard with hopper 0x100.
        /// </summary>
        private const uint A4 = 0x200;
        private const uint A3 = 0x400;
        private const uint A5 = 0x100;
        private const uint Postcard = 0x01;
        private readonly FeatureCollection features = SamplePrinter.Open().FeatureCollection;
        private readonly Feature_NPDLFormInfo path;

        public NPDLFormTests()
        {
            // The helper is built over the collection and then reached only through the
            // PageNPDLFormFilePath feature.
            new NPDLFormInfo(features);
            path = (Feature_NPDLFormInfo)features["PageNPDLFormFilePath"];
        }

        public void Dispose()
        {
            SamplePrinter.PaperCompatible = 0x10;
        }

        /// <summary>
        /// Pads a string with NULs to a fixed length to fill the header's fixed-size char arrays,
        /// so Text("Invoice", 32) gives Invoice followed by 25 NULs.
        /// </summary>
        private static char[] Text(string text, int length)
        {
            return text.PadRight(length, '\0').ToCharArray();
        }

        // A form file whose header is laid out as FormInfo declares it.
        private static string FormFile(uint imagePaper, uint printPaper, uint hopper = 0x01, string id = "CALTETIX PC-FORMEX Form Object", string extension = ".fn2", byte imageOrientation = 0x4C)
        {
            FormInfo info = new FormInfo()
            {
                cID = Text(id + "\r\n", 64), cComment = Text("Invoice", 32), RFU1 = Text("", 12), RFU2 = Text("", 3),
                dwFCVer1 = 0x00010002, dwFCVer2 = 0x00030000, dwPrinterType = 0x01, dwFormatVer = 0x00010005,
                dwHopper = hopper, dwImPaperSize = imagePaper, dwRePaperSize = printPaper, cImOrient = imageOrientation, cReOrient = 0x50
            };
            // The buffer is pinned while StructureToPtr copies the structure into it and is then
            // released, so the file holds only the header.
            byte[] header = new byte[Marshal.SizeOf(typeof(FormInfo))];
            GCHandle handle = GCHandle.Alloc(header, GCHandleType.Pinned);
            Marshal.StructureToPtr(info, handle.AddrOfPinnedObject(), false);
            handle.Free();
            return SamplePrinter.TemporaryFile(extension, header);
        }

        private string Choice(string name)
        {
            return ((Feature_PickOne)features[name]).SelectedOption.OptionName;
        }

        private string[] Rows()
        {
            return path.FormDispInfo.Select(x => x.value).ToArray();
        }

        [Fact]
        public void FormIsReadShownAndSetsThePaperFromIt()
        {
            // All eleven rows exist before any form is read.
            Assert.Equal(11, path.FormDispInfo.Count);
            features["PageNPDLForm"].SetOption("ON");
            string form = FormFile(A4, A3);

            // A valid A4 image on A3 output gives no warning and lists the path first. It fills
            // the rows and sets paper compatibility ON, Tray1, an A4 page, A3 output and landscape
            // from the header.
            path.StringValue = form;
            Assert.Null(path.ErrorMsg);
            Assert.Equal(form, path.StringValue);
            Assert.Equal(form, path.Options[0]);
            Assert.Equal(new[]
            {
                "CALTETIX PC-FORMEX Form Object", "Invoice", Resources.IDS_FEATUREFORMGROUP_FORMINFO_TYPE, "1.2.3.0",
                Resources.IDS_FEATUREFORMGROUP_PRINTTYPE_NPDL, "1.05", Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER1,
                Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A4, Resources.IDS_FEATUREFORMGROUP_ORIENTATION_LANDSCAPE,
                Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A3, Resources.IDS_FEATUREFORMGROUP_ORIENTATION_PORTRAIT
            }, Rows());
            Assert.Equal("ON", Choice("JobPaperCompatible"));
            Assert.Equal("Tray1", Choice("DocumentInputBin"));
            Assert.Equal("ISOA4", Choice("PageMediaSize"));
            Assert.Equal("ISOA3", Choice("JobOutputPaperSize"));
            Assert.Equal("Landscape", Choice("PageOrientation"));

            // Switching the form off clears what was shown; on again reads it again.
            path.ErrorMsg = "stale";
            // Switching the form off clears even a stale warning and blanks every row, and
            // switching it on re-reads the same path.
            features["PageNPDLForm"].SetOption("OFF");
            Assert.Null(path.ErrorMsg);
            Assert.All(Rows(), x => Assert.Equal("", x));
            features["PageNPDLForm"].SetOption("ON");
            Assert.Equal("Invoice", Rows()[1]);

            // A tray or orientation that the tables do not know leaves that feature as it is.
            features["DocumentInputBin"].SetOption("Tray2");
            features["PageOrientation"].SetOption("Portrait");
            // Hopper 0x02 and orientation byte 0x41 are not in the lookup tables, so only the page
            // size changes, here to A3.
            path.StringValue = FormFile(A3, A4, 0x02, imageOrientation: 0x41);
            Assert.Null(path.ErrorMsg);
            Assert.Equal("ISOA3", Choice("PageMediaSize"));
            Assert.Equal("Tray2", Choice("DocumentInputBin"));
            Assert.Equal("Portrait", Choice("PageOrientation"));
        }

        [Fact]
        public void WrongFormsAreReportedAndLeaveTheSettings()
        {
            features["PageNPDLForm"].SetOption("ON");
            path.StringValue = FormFile(A4, A4);

            // A missing file gives warning 201 and blanks every row.
            path.StringValue = path.StringValue + ".missing";
            Assert.Equal(Resources.IDS_WARNING_201, path.ErrorMsg);
            Assert.All(Rows(), x => Assert.Equal("", x));
            // A wrong extension and an ID other than the expected one both give warning 203.
            path.StringValue = FormFile(A4, A4, extension: ".txt");
            Assert.Equal(Resources.IDS_WARNING_203, path.ErrorMsg);
            path.StringValue = FormFile(A4, A4, id: "Another Form Object");
            Assert.Equal(Resources.IDS_WARNING_203, path.ErrorMsg);

            // Paper that does not fit is shown, but neither listed nor set.
            features["PageMediaSize"].SetOption("JISB5");
            // An A4 image on A5 output, and a postcard with hopper 0x100, are read and shown but
            // get warning 202. They stay out of the recent list and leave the page size at JISB5.
            foreach (string form in new[] { FormFile(A4, A5), FormFile(Postcard, Postcard, 0x100) })
            {
                path.StringValue = form;
                Assert.Equal(Resources.IDS_WARNING_202, path.ErrorMsg);
                Assert.Equal("Invoice", Rows()[1]);
                Assert.DoesNotContain(form, path.Options);
            }
            Assert.Equal("JISB5", Choice("PageMediaSize"));
        }

        [Fact]
        public void PaperCompatibilityFollowsTheDialogsAnswer()
        {
            features["PageNPDLForm"].SetOption("ON");
            // A dialog answer of 0x00 turns paper compatibility OFF, and the postcard form then
            // goes to the Manual bin with postcard output.
            SamplePrinter.PaperCompatible = 0x00;
            path.StringValue = FormFile(Postcard, Postcard, 0x10000000);
            Assert.Null(path.ErrorMsg);
            Assert.Equal("OFF", Choice("JobPaperCompatible"));
            Assert.Equal("Manual", Choice("DocumentInputBin"));
            Assert.Equal("JapanHagakiPostcard", Choice("JobOutputPaperSize"));
        }

        [Fact]
        public void DefaultClearsTheFormAndItsList()
        {
            features["PageNPDLForm"].SetOption("ON");
            path.StringValue = FormFile(A4, A4);

            // The defaults switch the form off before its path goes back.
            features["PageNPDLForm"].SetOption("OFF");
            // Switching the form off keeps the recent list, while resetting the path to its
            // default empties the path, the list and the rows.
            Assert.Single(path.Options);
            path.UpdateToDefault("");
            Assert.Equal("", path.StringValue);
            Assert.Empty(path.Options);
            Assert.All(Rows(), x => Assert.Equal("", x));
        }
    }
}
