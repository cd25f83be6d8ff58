/*
 * Exercises the accounting helpers on a sample printer. Each case opens the printer through
 * SamplePrinter.Open, sometimes editing its event args through the callback first, and chooses the
 * account options. It then constructs BillingIDPassword and AccountingUIDisplay over the manager's
 * FeatureCollection and PropBagHelper. The assertions read ConstState and ErrorMsg after later
 * value and option changes, so they check how the helpers react after construction. Billing values
 * are written as Base64, the form in which ticket texts are kept.
 */
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class AccountingTests
    {
        /// <summary>
        /// The callback stores the minimum passcode length in the queue bag, defaulting to "4". The
        /// fourth argument grants administrator rights only in Administrator mode. The last
        /// argument is the opened-from-an-application flag, which test 769 fills from IsAppOpen;
        /// false here stands for the printer's own preferences.
        /// </summary>
        private static FeatureCollection Open(string accountMode, string accountIDSelection, string minDigitPasscode = "4")
        {
            PrintHelperManager manager = SamplePrinter.Open(x => x.QueueProperties.SetString("Config:MinDigitPasscode", minDigitPasscode));
            manager.FeatureCollection["JobAccountMode"].SetOption(accountMode);
            manager.FeatureCollection["JobAccountIDSelection"].SetOption(accountIDSelection);
            new BillingIDPassword(manager.FeatureCollection, manager.PropBagHelper);
            new AccountingUIDisplay(manager.FeatureCollection, manager.PropBagHelper, accountMode == "Administrator", false);
            return manager.FeatureCollection;
        }

        [Fact]
        public void BillingPasscodeIsLockedAndClearedWhileItsBillingIDIsEmpty()
        {
            FeatureCollection features = Open("Administrator", "BillingID");
            Feature_String billingID = (Feature_String)features["JobBillingID_Admin"];
            Feature_String passcode = (Feature_String)features["JobBillingIDPassword_Admin"];

            // With a billing ID present, the passcode becomes editable, and while still empty it
            // carries IDS_WARNING_55. A four-digit passcode meets the default minimum of 4 and
            // clears that warning.
            billingID.StringValue = SamplePrinter.Base64("1001");
            Assert.Equal(ConstType.None, passcode.ConstState);
            Assert.Equal(Resources.IDS_WARNING_55, passcode.ErrorMsg);
            passcode.StringValue = SamplePrinter.Base64("1234");
            Assert.Null(passcode.ErrorMsg);

            // Clearing the ID locks the passcode, empties it and drops its error, so no old
            // passcode is left behind a missing ID.
            billingID.StringValue = "";
            Assert.Equal(ConstType.NotSelectable, passcode.ConstState);
            Assert.Equal("", passcode.StringValue);
            Assert.Null(passcode.ErrorMsg);

            // The queue's empty marker sets no minimum: the helper registers nothing.
            features = Open("Administrator", "BillingID", "`0");
            passcode = (Feature_String)features["JobBillingIDPassword_Admin"];
            passcode.StringValue = SamplePrinter.Base64("1234");
            ((Feature_String)features["JobBillingID_Admin"]).StringValue = SamplePrinter.Base64("1001");
            ((Feature_String)features["JobBillingID_Admin"]).StringValue = "";
            // With no minimum registered, setting and then clearing the ID leaves the typed
            // passcode as it was.
            Assert.Equal(SamplePrinter.Base64("1234"), passcode.StringValue);

            // A printer without the user's billing ID: refreshing the user pair leaves it alone.
            XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
            PrintHelperManager manager = SamplePrinter.Open(x => x.Ticket.GetCapabilities().XmlNode.Root.Elements(psf + "ParameterDef")
                .First(e => (string)e.Attribute("name") == "ns0000:JobBillingID_User").Remove());
            new BillingIDPassword(manager.FeatureCollection, manager.PropBagHelper);
            ConstType userPasscodeState = manager.FeatureCollection["JobBillingIDPassword_User"].ConstState;
            // The method is static and takes no arguments. The assertion checks only that the call
            // leaves the user passcode's state unchanged when the capabilities lack
            // JobBillingID_User.
            BillingIDPassword.SetBillingPasswordDisplay_User();
            Assert.Equal(userPasscodeState, manager.FeatureCollection["JobBillingIDPassword_User"].ConstState);
        }

        [Fact]
        public void BillingPasscodeIsDigitsWithinTheQueuesMinimumAndTwelve()
        {
            FeatureCollection features = Open("Administrator", "BillingID", "6");
            ((Feature_String)features["JobBillingID_Admin"]).StringValue = SamplePrinter.Base64("1001");
            Feature_String passcode = (Feature_String)features["JobBillingIDPassword_Admin"];

            // Example: with "6" in the queue, "12345" is one digit short, "12a456" has a letter
            // and "1234567890123" has 13 digits, so each gets IDS_WARNING_55. The 12 digits of
            // "123456789012" pass.
            Assert.Equal(6u, BillingIDPassword.GetMinDigitPasscode());
            foreach (string wrong in new[] { "12345", "12a456", "1234567890123" })
            {
                passcode.StringValue = SamplePrinter.Base64(wrong);
                Assert.Equal(Resources.IDS_WARNING_55, passcode.ErrorMsg);
            }
            passcode.StringValue = SamplePrinter.Base64("123456789012");
            Assert.Null(passcode.ErrorMsg);
        }

        [Fact]
        public void AccountingGroupIsReadOnlyForUsersInThePrintersPreferences()
        {
            // In User mode, Open passes false for administrator rights. The accounting system and
            // ID-selection choices are locked, while the user's own billing ID stays editable.
            FeatureCollection user = Open("User", "BillingID");
            Assert.Equal(ConstType.NotSelectable, user["JobAccountingSystem"].ConstState);
            Assert.Equal(ConstType.NotSelectable, user["JobAccountIDSelection"].ConstState);
            Assert.Equal(ConstType.None, user["JobBillingID_User"].ConstState);

            // In the administrator's mode a user cannot change the administrator's fields either;
            // what the rules hide stays hidden.
            PrintHelperManager manager = SamplePrinter.Open();
            manager.FeatureCollection["JobAccountMode"].SetOption("Administrator");
            manager.FeatureCollection["JobAccountIDSelection"].SetOption("BillingID");
            // Administrator mode without administrator rights: the administrator's ID is shown but
            // locked, and the user's ID is Invalid rather than merely locked.
            new AccountingUIDisplay(manager.FeatureCollection, manager.PropBagHelper, false, false);
            Assert.Equal(ConstType.NotSelectable, manager.FeatureCollection["JobBillingID_Admin"].ConstState);
            Assert.Equal(ConstType.Invalid, manager.FeatureCollection["JobBillingID_User"].ConstState);

            FeatureCollection administrator = Open("Administrator", "BillingID");
            Assert.Equal(ConstType.None, administrator["JobAccountingSystem"].ConstState);
            Assert.Equal(ConstType.None, administrator["JobBillingID_Admin"].ConstState);
        }

        [Fact]
        public void AccountingGroupIsInvalidWhenOpenedFromAnApplication()
        {
            // "notepad.exe" as the source application makes IsAppOpen true. That outweighs the
            // administrator rights passed below, and the accounting features, down to the user's
            // job owner name, become Invalid.
            PrintHelperManager manager = SamplePrinter.Open(null, "notepad.exe");
            new AccountingUIDisplay(manager.FeatureCollection, manager.PropBagHelper, true, Utilities.IsAppOpen(manager.PrinterExtensionEventArgs.SourceApplication));
            Assert.Equal(ConstType.Invalid, manager.FeatureCollection["JobAccountingSystem"].ConstState);
            Assert.Equal(ConstType.Invalid, manager.FeatureCollection["JobAccountMode"].ConstState);
            Assert.Equal(ConstType.Invalid, manager.FeatureCollection["JobSpecifyJobOwnerName_User"].ConstState);
        }

        [Fact]
        public void AccountModeIsLockedForUserIDAndAccountIDWithoutAQueueSelection()
        {
            // The lock follows JobAccountIDSelection both ways, so the rule reacts to each
            // SetOption and not only at construction.
            FeatureCollection features = Open("Administrator", "UserID_AccountID");
            Assert.Equal(ConstType.NotSelectable, features["JobAccountMode"].ConstState);
            features["JobAccountIDSelection"].SetOption("BillingID");
            Assert.Equal(ConstType.None, features["JobAccountMode"].ConstState);
            features["JobAccountIDSelection"].SetOption("UserID_AccountID");
            Assert.Equal(ConstType.NotSelectable, features["JobAccountMode"].ConstState);

            // With Config:SelectAccountingID set to "UserID" in the queue, the account mode stays
            // free. No account options are chosen here, so the ticket keeps the sample printer's
            // own settings.
            PrintHelperManager manager = SamplePrinter.Open(x => x.QueueProperties.SetString("Config:SelectAccountingID", "UserID"));
            new AccountingUIDisplay(manager.FeatureCollection, manager.PropBagHelper, true, false);
            Assert.Equal(ConstType.None, manager.FeatureCollection["JobAccountMode"].ConstState);
        }
    }
}
