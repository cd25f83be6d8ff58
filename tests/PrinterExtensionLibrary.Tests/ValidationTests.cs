/*
 * Checks the StringValidation subclasses and UnitsConvert directly, mostly with Base64 of UTF-8
 * text as input, and shows how some of them depend on other features. Separator locations and
 * watermark text are tested together with features opened from the sample printer. Length and
 * character range rules go through UnitsConvert.isValidation. The identifier validators are called
 * through ValidateValueAndMakeRangeErrorMsg with explicit warning numbers and ranges.
 */
using System.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Base64 of three spaces, used wherever a value that is blank but not empty is needed.
        /// </summary>
        private static readonly string Base64Spaces = SamplePrinter.Base64("   ");

        [Fact]
        public void SeparatorLocationsAreCheckedOnlyWhileSeparatorsAreInserted()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            Feature_SeparatorString locations = (Feature_SeparatorString)features["JobSeparatorLocations"];
            StringValidation_SeparatorString validation = new StringValidation_SeparatorString(true);
            // The validator is built apart from the feature yet reads the current
            // JobInsertSeparators setting; with separators off, even 1,05 passes.
            Assert.Null(validation.ValidateValueAndMakeErrorMsg("1,05"));

            features["JobInsertSeparators"].SetOption("ON");
            locations.StringValue = "1,05";
            Assert.Equal(Resources.IDS_WARNING_211, locations.ErrorMsg);
            // Enumerable.Range(2, 21) gives the 21 locations 2 to 22 and fails with warning 212.
            // Twenty locations with a trailing comma pass, so at most 20 are allowed.
            Assert.Equal(Resources.IDS_WARNING_212, validation.ValidateValueAndMakeErrorMsg(string.Join(",", Enumerable.Range(2, 21))));
            Assert.Null(validation.ValidateValueAndMakeErrorMsg(string.Join(",", Enumerable.Range(2, 20)) + ","));

            features["JobInsertSeparators"].SetOption("OFF");
            // Turning separators off makes the field Invalid and clears its message. Turning them
            // on again brings warning 211 back for the kept value.
            Assert.Equal(ConstType.Invalid, locations.ConstState);
            Assert.Null(locations.ErrorMsg);
            features["JobInsertSeparators"].SetOption("ON");
            Assert.Equal(Resources.IDS_WARNING_211, locations.ErrorMsg);
        }

        [Fact]
        public void WatermarkTextIsNeededOnlyForTheTextWatermark()
        {
            FeatureCollection features = SamplePrinter.Open().FeatureCollection;
            Feature_String text = (Feature_String)features["JobWatermarkText"];
            // Valid while no text watermark is chosen.
            Assert.True(text.IsValid());

            features["JobWatermark"].SetOption("Text");
            text.StringValue = Base64Spaces;
            // For the text watermark, spaces alone give warning 204.
            Assert.Equal(Resources.IDS_WARNING_204, text.ErrorMsg);

            features["JobWatermark"].SetOption("Confidential");
            // Another watermark makes the text NotSelectable and valid again, and a fresh
            // validator then accepts the spaces.
            Assert.Equal(ConstType.NotSelectable, text.ConstState);
            Assert.True(text.IsValid());
            Assert.Null(new StringValidation_WatermarkText(true).ValidateValueAndMakeErrorMsg(Base64Spaces));
        }

        [Fact]
        public void LengthIsCountedPerUnitInTheStoredEncoding()
        {
            int utf8 = (int)StringCodeSetType.Utf8, withUtf8 = (int)StringCodeSetType.LocalWithUtf8;
            int bytes = (int)StringCodeUnitType.Byte, characters = (int)StringCodeUnitType.Character;
            int unlimited = (int)StringCodeRangeType.Unlimit;

            // The arguments are text, minimum, maximum, unit, range and code set. 日本 is 2
            // characters but 6 UTF-8 bytes, so 0 to 5 bytes fails and exactly 6 passes. Under
            // LocalWithUtf8, abc counts as exactly 3 bytes and 日本 as exactly 10.
            Assert.True(UnitsConvert.isValidation("日本", 2, 2, characters, unlimited, utf8));
            Assert.False(UnitsConvert.isValidation("日本", 0, 5, bytes, unlimited, utf8));
            Assert.True(UnitsConvert.isValidation("日本", 6, 6, bytes, unlimited, utf8));
            Assert.True(UnitsConvert.isValidation("abc", 3, 3, bytes, unlimited, withUtf8));
            Assert.True(UnitsConvert.isValidation("日本", 10, 10, bytes, unlimited, withUtf8));

            // é falls outside the Ascii range; the Japanese characters fit Sjis, and the Korean
            // ones do not.
            Assert.False(UnitsConvert.isValidation("café", 0, 10, characters, (int)StringCodeRangeType.Ascii, utf8));
            Assert.True(UnitsConvert.isValidation("日本", 0, 10, characters, (int)StringCodeRangeType.Sjis, utf8));
            Assert.False(UnitsConvert.isValidation("한국", 0, 10, characters, (int)StringCodeRangeType.Sjis, utf8));
        }

        [Fact]
        public void IdentifiersRejectBlanksWhereTheirRulesSay()
        {
            StringValidation_UserID userID = new StringValidation_UserID();
            // UserID accepts empty input but rejects spaces alone, and Tanaka (6 letters) fails a
            // maximum of 5.
            Assert.Null(userID.ValidateValueAndMakeRangeErrorMsg("", "ID", 24, 0, 32, 0, 0, 0));
            Assert.Equal(Resources.IDS_WARNING_24, userID.ValidateValueAndMakeRangeErrorMsg(Base64Spaces, "ID", 24, 0, 32, 0, 0, 0));
            Assert.Equal(Resources.IDS_WARNING_24, userID.ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("Tanaka"), "ID", 24, 0, 5, 0, 0, 0));

            StringValidation_BillingID billingID = new StringValidation_BillingID();
            // BillingID accepts empty input even with a minimum of 4. The two unpadded Base64
            // strings join into six spaces, which it rejects.
            Assert.Null(billingID.ValidateValueAndMakeRangeErrorMsg("", "ID", 54, 4, 32, 0, 0, 0));
            Assert.Equal(Resources.IDS_WARNING_54, billingID.ValidateValueAndMakeRangeErrorMsg(Base64Spaces + Base64Spaces, "ID", 54, 0, 32, 0, 0, 0));

            StringValidation_Email email = new StringValidation_Email();
            // Email must not be empty; Password may be empty, but abc is under its minimum of 4.
            Assert.Null(email.ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("a@b.c"), "Mail", 24, 0, 128));
            Assert.NotNull(email.ValidateValueAndMakeRangeErrorMsg("", "Mail", 24, 0, 128));

            StringValidation_Password password = new StringValidation_Password();
            Assert.Null(password.ValidateValueAndMakeRangeErrorMsg("", "Password", 24, 4, 12));
            Assert.NotNull(password.ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("abc"), "Password", 24, 4, 12));

            // AnnotationText accepts Page 1, and AccountID rejects a tab. TiffStampText rejects
            // Draft with warning 216 yet accepts DRAFT-#1.
            Assert.Null(new StringValidation_AnnotationText().ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("Page 1"), "Text", 24, 0, 64));
            Assert.NotNull(new StringValidation_AccountID().ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("a\tb"), "Account", 24, 0, 32));
            Assert.Equal(Resources.IDS_WARNING_216, new StringValidation_TiffStampText().ValidateValueAndMakeErrorMsg(SamplePrinter.Base64("Draft")));
            Assert.Null(new StringValidation_TiffStampText().ValidateValueAndMakeErrorMsg(SamplePrinter.Base64("DRAFT-#1")));
        }

        [Fact]
        public void PlainTextIsCheckedAgainstItsRangeAndPlaceholder()
        {
            Feature_String font = (Feature_String)SamplePrinter.Open().FeatureCollection["JobAnnotationFont"];
            // The placeholder is warning 207 filled with 32 and then 1. An empty value gives
            // warning 209 filled with 1 and 32.
            Assert.Equal(string.Format(Resources.IDS_WARNING_207, 32, 1), font.PlaceholderText);
            font.StringValue = "";
            Assert.Equal(string.Format(Resources.IDS_WARNING_209, 1, 32), font.ErrorMsg);

            // A plain StringValidation with its second flag set accepts 123, while 12a gives
            // warning 210 filled with 0 and 4.
            StringValidation numeric = new StringValidation(false, true) { RangeMin = 0, RangeMax = 4 };
            Assert.Null(numeric.ValidateValueAndMakeErrorMsg("123"));
            Assert.Equal(string.Format(Resources.IDS_WARNING_210, 0, 4), numeric.ValidateValueAndMakeErrorMsg("12a"));
        }
    }
}
