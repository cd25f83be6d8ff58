/*
 * Exercises SecurePrint, which reads JobType and JobRetrieveDocType to decide whether the user ID,
 * passcode and document name are required. It also covers the validators that apply those rules.
 * The constructor opens a sample printer and creates a SecurePrint over its features and property
 * bag helper. That instance is not kept, yet the static Need methods and the validators then
 * answer from those features.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class SecurePrintTests
    {
        private readonly FeatureCollection features;

        public SecurePrintTests()
        {
            PrintHelperManager manager = SamplePrinter.Open();
            features = manager.FeatureCollection;
            // The object is discarded; creating it is enough for the static checks below to see
            // these features.
            new SecurePrint(features, manager.PropBagHelper);
        }

        private Feature_String Text(string name)
        {
            return (Feature_String)features[name];
        }

        [Fact]
        public void JobTypeAndDocumentTypeDecideWhatIsNeeded()
        {
            // With the starting JobType, no user ID is needed.
            Assert.False(SecurePrint.NeedSecurePrintUserID());

            features["JobType"].SetOption("SecurePrint");
            Assert.True(SecurePrint.NeedSecurePrintUserID());
            Assert.True(SecurePrint.NeedPasscode());
            // A document name is needed only once JobRetrieveDocType is Specify as well.
            Assert.False(SecurePrint.NeedRetrieveDocName());

            features["JobRetrieveDocType"].SetOption("Specify");
            Assert.True(SecurePrint.NeedRetrieveDocName());

            // SamplePrint still needs a user ID but no passcode.
            features["JobType"].SetOption("SamplePrint");
            Assert.True(SecurePrint.NeedSecurePrintUserID());
            Assert.False(SecurePrint.NeedPasscode());

            // NormalPrint needs neither, even with Specify still chosen.
            features["JobType"].SetOption("NormalPrint");
            Assert.False(SecurePrint.NeedSecurePrintUserID());
            Assert.False(SecurePrint.NeedRetrieveDocName());
        }

        [Fact]
        public void SecurePrintChecksItsFieldsAndLocksThePasscodeWithoutAUserID()
        {
            Feature_String userID = Text("JobSecurePrintUserID");
            Feature_String passcode = Text("JobSecurePrintPasscode");
            features["JobRetrieveDocType"].SetOption("Specify");
            features["JobType"].SetOption("SecurePrint");
            // With SecurePrint and Specify chosen, the empty user ID and passcode report warnings
            // 119 and 200, while the empty document name reports nothing.
            Assert.Equal(Resources.IDS_WARNING_119, userID.ErrorMsg);
            Assert.Equal(Resources.IDS_WARNING_200, passcode.ErrorMsg);
            Assert.Null(Text("JobRetrieveDocName").ErrorMsg);

            userID.StringValue = SamplePrinter.Base64("Tanaka");
            Assert.Null(userID.ErrorMsg);
            passcode.StringValue = SamplePrinter.Base64("1234");
            Assert.Null(passcode.ErrorMsg);

            // The document name is measured as it reads, not as the ticket keeps it.
            Text("JobRetrieveDocName").StringValue = SamplePrinter.Base64("Quarterly Report");
            // Switching to SamplePrint and back re-runs the checks. Quarterly Report has 16
            // characters while its Base64 text has 24, and no error is reported.
            features["JobType"].SetOption("SamplePrint");
            Assert.Null(Text("JobRetrieveDocName").ErrorMsg);
            features["JobType"].SetOption("SecurePrint");

            userID.StringValue = "";
            // An empty user ID makes the passcode NotSelectable and clears its error; a non-empty
            // one restores ConstType.None.
            Assert.Equal(ConstType.NotSelectable, passcode.ConstState);
            Assert.Null(passcode.ErrorMsg);
            userID.StringValue = SamplePrinter.Base64("Sato");
            Assert.Equal(ConstType.None, passcode.ConstState);
        }

        [Fact]
        public void SecurePrintValidatorsCheckOnlyWhatTheJobTypeNeeds()
        {
            StringValidation_SecurePrintUserID userID = new StringValidation_SecurePrintUserID();
            StringValidation_Passcode passcode = new StringValidation_Passcode();
            StringValidation_RetrieveDocName documentName = new StringValidation_RetrieveDocName();
            // Seventeen letters, one more than the maximum of 16 passed below.
            string tooLong = SamplePrinter.Base64("ABCDEFGHIJKLMNOPQ");
            // Before a secure job type is set, the validators accept this too-long ID and an empty
            // passcode.
            Assert.Null(userID.ValidateValueAndMakeRangeErrorMsg(tooLong, "User ID", 119, 1, 16, 0, 0, 0));
            Assert.Null(passcode.ValidateValueAndMakeErrorMsg(""));

            features["JobRetrieveDocType"].SetOption("Specify");
            features["JobType"].SetOption("SecurePrint");
            // After the display name come the warning number and the range 1 to 16; the message
            // returned is IDS_WARNING_119 itself, unformatted.
            Assert.Equal(Resources.IDS_WARNING_119, userID.ValidateValueAndMakeRangeErrorMsg(tooLong, "User ID", 119, 1, 16, 0, 0, 0));
            Assert.Null(userID.ValidateValueAndMakeRangeErrorMsg(SamplePrinter.Base64("Tanaka"), "User ID", 119, 1, 16, 0, 0, 0));
            Assert.Equal(Resources.IDS_WARNING_119, documentName.ValidateValueAndMakeRangeErrorMsg(tooLong, "Name", 119, 0, 16, 0, 0, 0));
            // The document name allows a minimum of 0, so an empty value passes.
            Assert.Null(documentName.ValidateValueAndMakeRangeErrorMsg("", "Name", 119, 0, 16, 0, 0, 0));

            // Passcodes need at least 4 digits: 123 is too short, 12a4 has a letter, and a
            // 12-digit passcode passes.
            Assert.Equal(4u, SecurePrint.MinDigitForPasscode());
            Assert.Equal(Resources.IDS_WARNING_200, passcode.ValidateValueAndMakeErrorMsg(SamplePrinter.Base64("123")));
            Assert.Equal(Resources.IDS_WARNING_200, passcode.ValidateValueAndMakeErrorMsg(SamplePrinter.Base64("12a4")));
            Assert.Null(passcode.ValidateValueAndMakeErrorMsg(SamplePrinter.Base64("123456789012")));
        }
    }
}
