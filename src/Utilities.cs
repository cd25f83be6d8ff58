/*
 * Holds the feature and option names that the helper rules compare with what the print ticket
 * holds. It also holds a few stateless checks that several helpers share: the user's region, the
 * kind of driver, whether an application opened the dialog, and Base64 ticket values. Nothing here
 * keeps state, so each check reads the region, the driver bag or its argument afresh on every
 * call.
 */
using System;
using System.Globalization;
using System.Text;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Print Schema feature and option names used by the constraint tables, and small helpers that
    /// the helper rules share.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Generic on and off option names; they carry the same text as the per-feature _ON and
        /// _OFF constants below, so either can be compared with an option name.
        /// </summary>
        public const string ON = "ON";
        public const string OFF = "OFF";

        /// <summary>
        /// The document properties as a condition target; CONDITION_OPEN holds while they open.
        /// </summary>
        public const string DocProp = "DocProp";
        public const string CONDITION_OPEN = "Open";

        /// <summary>
        /// Read from the driver property bag by isInbox, where only whether the result is null
        /// matters, not its text.
        /// </summary>
        public const string VP_PDL = "VP_PDL";
        public const string VP_TwoSideType = "VP_TwoSideType";

        public const string PageMediaSize = "PageMediaSize";
        public const string PageNPDLForm = "PageNPDLForm";
        public const string PageOutputColor = "PageOutputColor";
        public const string DocumentInputBin = "DocumentInputBin";
        public const string DocumentInputBin_Manual = "Manual";
        public const string DocumentInputBin_ManualFeed = "ManualFeed";
        public const string DocumentInputBin_Tray5 = "Tray5";
        public const string JobBooklet = "JobBooklet";
        /// <summary>
        /// Option constants hold only the local option name, and many repeat across features:
        /// JobBooklet_OFF, JobClipping_OFF and JobPosterMode_OFF are all "OFF". A match on an
        /// option name therefore means something only together with the feature it was read from.
        /// </summary>
        public const string JobBooklet_OFF = "OFF";
        public const string JobBypassPaperType = "JobBypassPaperType";
        public const string JobByPassPaperType_Plain = "Plain";
        public const string JobByPassPaperType_HeavyWeight = "HeavyWeight";
        public const string JobByPassPaperType_Custom1 = "Custom1";
        public const string JobByPassPaperType_Custom2 = "Custom2";
        public const string JobByPassPaperType_Custom3 = "Custom3";
        public const string JobByPassPaperType_Custom4 = "Custom4";
        public const string JobByPassPaperType_Custom5 = "Custom5";
        public const string JobCenterMarginsType_OFF = "OFF";
        public const string JobCenterMarginsUnit = "JobCenterMarginsUnit";
        public const string JobClipping = "JobClipping";
        public const string JobClipping_ON = "ON";
        public const string JobClipping_OFF = "OFF";
        public const string JobCoverBack = "JobCoverBack";
        public const string JobCoverBack_OFF = "OFF";
        public const string JobCoverFront = "JobCoverFront";
        public const string JobCoverFront_OFF = "OFF";
        public const string JobDuplexAllDocumentsContiguously = "JobDuplexAllDocumentsContiguously";
        public const string JobDuplexAllDocumentsContiguously_OneSided = "OneSided";
        public const string JobDuplexAllDocumentsContiguously_TwoSidedLongEdge = "TwoSidedLongEdge";
        public const string JobDuplexAllDocumentsContiguously_TwoSidedShortEdge = "TwoSidedShortEdge";
        public const string JobEdgePosition = "JobEdgePosition";
        public const string JobEdgePosition_NoShift = "NoShift";
        public const string JobFoldingType = "JobFoldingType";
        public const string JobFoldingType_ZTriFoldAndHalfSheet = "ZTriFoldAndHalfSheet";
        public const string JobFoldingType_ZTriFold = "ZTriFold";
        public const string JobFoldingType_CTriFold = "CTriFold";
        public const string JobFoldingType_BiFoldAndSingle = "BiFoldAndSingle";
        public const string JobHolePunch = "JobHolePunch";
        public const string JobHolePunch_None = "None";
        public const string JobIndependentScaling = "JobIndependentScaling";
        public const string JobInsertSeparators = "JobInsertSeparators";
        public const string JobInsertSeparators_OFF = "OFF";
        public const string JobMarginShift = "JobMarginShift";
        public const string JobMarginShift_OFF = "OFF";
        public const string JobMultipleUpOrder = "JobMultipleUpOrder";
        public const string JobMultipleUpOrder_RightBottom = "RightBottom";
        public const string JobMultipleUpOrder_BottomRight = "BottomRight";
        public const string JobMultipleUpOrder_LeftBottom = "LeftBottom";
        public const string JobMultipleUpOrder_BottomLeft = "BottomLeft";
        public const string JobNPrintNum1 = "JobNPrintNum1";
        public const string JobNPrintNum2 = "JobNPrintNum2";
        public const string JobNPrintType = "JobNPrintType";

        /// <summary>
        /// Its options are named by their PagesPerSheet count, as Option_PickOne.OptionName gives.
        /// </summary>
        public const string JobNUpAllDocumentsContiguously = "JobNUpAllDocumentsContiguously";
        public const string JobNUpAllDocumentsContiguously_1 = "1";
        public const string JobNUpAllDocumentsContiguously_16 = "16";
        public const string JobNUpAllDocumentsContiguously_32 = "32";
        public const string JobOutputPaperSize = "JobOutputPaperSize";
        public const string JobOutputPaperSize_SameAsPaperSize = "SameAsPaperSize";
        public const string JobOutputPaperSize_FitToImageSize = "FitToImageSize";
        public const string JobOutputPaperSize_ISOA4 = "ISOA4";
        public const string JobOutputPaperSize_NorthAmericaLetter = "NorthAmericaLetter";
        public const string JobOutputPaperSize_JapanHagakiPostcard = "JapanHagakiPostcard";
        public const string JobPosition = "JobPosition";
        public const string JobPosition_Middle = "Middle";
        public const string JobPosition_RightTop = "RightTop";
        public const string JobPosterMode = "JobPosterMode";
        public const string JobPosterMode_OFF = "OFF";
        public const string JobPrintPositionUnits = "JobPrintPositionUnits";
        public const string JobStapleAllDocuments = "JobStapleAllDocuments";
        public const string JobStapleAllDocuments_None = "None";
        public const string JobStapleAllDocuments_SaddleStitch = "SaddleStitch";
        public const string JobUnits = "JobUnits";
        public const string JobWatermark = "JobWatermark";
        public const string JobWatermarkSize = "JobWatermarkSize";
        public const string JobWatermarkBold = "JobWatermarkBold";
        public const string JobWatermarkBold_ON = "ON";
        public const string JobWatermarkBold_OFF = "OFF";
        public const string JobWatermarkItalic = "JobWatermarkItalic";
        public const string JobWatermarkItalic_OFF = "OFF";
        public const string JobWatermarkColor = "JobWatermarkColor";
        public const string JobWatermarkColor_Red = "Red";
        public const string JobWatermarkDensity = "JobWatermarkDensity";
        public const string JobWatermarkDensity_ON = "ON";
        public const string JobWatermarkDensity_OFF = "OFF";
        public const string JobWatermarkBorder = "JobWatermarkBorder";
        public const string JobWatermarkBorder_NoBorder = "NoBorder";
        public const string JobWatermarkBorder_Circle = "Circle";
        public const string JobWatermarkBorder_Square = "Square";

        /// <summary>
        /// Whether the region of the user's locale is metric, which decides between A4 and Letter.
        /// </summary>
        public static bool IsMetricLocal
        {
            // RegionInfo.CurrentRegion follows the current thread's culture, so the answer can
            // change with it. Under en-US IsMetric is false and Letter is chosen; under de-DE it
            // is true and A4 is chosen.
            get { return RegionInfo.CurrentRegion.IsMetric; }
        }

        /// <summary>
        /// Whether the user measures in metric units, which decides between mm and inch; .NET reads
        /// it from the same region.
        /// </summary>
        public static bool IsMetricMeasurementSystem
        {
            // Returns IsMetricLocal itself, so the unit choice and the paper-size choice always
            // agree. Giving units a source of their own here would let them disagree.
            get { return IsMetricLocal; }
        }

        /// <summary>
        /// An inbox driver reports no page description language.
        /// </summary>
        public static bool isInbox(PropertyBagHelper propBagHelper)
        {
            // Only a null result counts as inbox; a VP_PDL entry that is present but empty still
            // reports a driver with a page description language.
            return propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, VP_PDL) == null;
        }

        /// <summary>
        /// An application's print dialog names itself; the printer's own preferences name no
        /// source application.
        /// </summary>
        public static bool IsAppOpen(string sourceApplication)
        {
            // Null and the empty string both mean the printer's own preferences. Any other text,
            // even whitespace, counts as an application, as "notepad.exe" does in the accounting
            // tests.
            return !string.IsNullOrEmpty(sourceApplication);
        }

        /// <summary>
        /// Ticket values of IDs, passwords and texts are kept as Base64 of their UTF-8 bytes. A value
        /// that is not Base64 is returned as it is, and null as an empty string.
        /// </summary>
        public static string Base64Decode(string value)
        {
            // Checked first because Convert.FromBase64String throws ArgumentNullException on null,
            // and the catch below handles only FormatException.
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                // Convert.FromBase64String skips whitespace and throws FormatException on
                // characters outside the Base64 alphabet or on a length that is not a multiple of
                // four. Example: "MTAwMQ==" gives the bytes of "1001". Bytes that are not valid
                // UTF-8 become U+FFFD instead of throwing, and an empty string decodes to an empty
                // string.
                return Encoding.UTF8.GetString(Convert.FromBase64String(value));
            }
            catch (FormatException)
            {
                // Only text that fails to parse reaches here. Plain text that happens to be valid
                // Base64 is still decoded: "abcd" has four alphabet characters, so it comes back
                // as the UTF-8 reading of its three bytes, not as typed.
                return value;
            }
        }
    }
}
