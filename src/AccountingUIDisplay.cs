/*
 * Decides which accounting print-ticket features the UI lets the user edit. The constructor looks
 * up the accounting features in the FeatureCollection and stores them in static properties. It
 * also reads the queue's SelectAccountingID setting and records the admin and app flags. It then
 * applies the account-mode rule followed by the group rule, and subscribes to the account-ID
 * selection so that later changes re-run the account-mode rule. All state is static, so the public
 * static methods act on whatever the most recent constructor registered. An Invalid ConstState is
 * sticky: the NotSelectable and None updates leave it alone, and only SetGroupInvalid sets it.
 */
using System;
using System.ComponentModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class AccountingUIDisplay
    {
        /// <summary>
        /// Static like every field here, so a new instance overwrites the flags seen by all callers
        /// of the static methods.
        /// </summary>
        static bool isAdmin; //admin?
        static bool isApp; //joboptions app? or drvUI?

        /// <summary>
        /// Each feature reference comes from an `as` cast, so it is null when the collection
        /// returns nothing or a different feature type; every use below checks for null first.
        /// </summary>
        private static Feature_PickOne AccountingSystem { get; set; }
        private static Feature_PickOne AccountMode { get; set; }
        private static Feature_PickOne AccountIDSelection { get; set; }
        private static Feature_PickOne SpecifyJobOwnerName_Admin { get; set; }
        private static Feature_String SpecifyJobOwnerName_User { get; set; }
        private static Feature_String JobOwnerName_Admin { get; set; }
        private static Feature_String JobOwnerName_User { get; set; }
        private static Feature_String JobOwnerName_LoginName_Admin { get; set; }
        private static Feature_String JobOwnerName_LoginName_User { get; set; }
        private static Feature_String JobOwnerNamePassword_Admin { get; set; }
        private static Feature_String JobOwnerNamePassword_User { get; set; }
        private static Feature_String AccountID_Admin { get; set; }
        private static Feature_String AccountID_User { get; set; }
        private static Feature_String BillingID_Admin { get; set; }
        private static Feature_String BillingID_User { get; set; }
        private static Feature_String BillingIDPassword_Admin { get; set; }
        private static Feature_String BillingIDPassword_User { get; set; }
        /// <summary>
        /// Queue configuration value; SetAccountModeDisplay skips its work when this is "" and
        /// treats "None" as a special case.
        /// </summary>
        private static string SelectAccountingID { get; set; }

        /// <summary>
        /// Must run before any display method, because they only read these static properties. Each
        /// call replaces the references left by an earlier instance.
        /// </summary>
        private void RegisterFeature(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            AccountingSystem = features["JobAccountingSystem"] as Feature_PickOne;
            AccountMode = features["JobAccountMode"] as Feature_PickOne;
            AccountIDSelection = features["JobAccountIDSelection"] as Feature_PickOne;
            SpecifyJobOwnerName_Admin = features["JobSpecifyJobOwnerName_Admin"] as Feature_PickOne;
            SpecifyJobOwnerName_User = features["JobSpecifyJobOwnerName_User"] as Feature_String;
            JobOwnerName_Admin = features["JobJobOwnerName_Admin"] as Feature_String;
            JobOwnerName_User = features["JobJobOwnerName_User"] as Feature_String;
            JobOwnerName_LoginName_Admin = features["JobJobOwnerName_LoginName_Admin"] as Feature_String;
            JobOwnerName_LoginName_User = features["JobJobOwnerName_LoginName_User"] as Feature_String;
            JobOwnerNamePassword_Admin = features["JobJobOwnerNamePassword_Admin"] as Feature_String;
            JobOwnerNamePassword_User = features["JobJobOwnerNamePassword_User"] as Feature_String;
            AccountID_Admin = features["JobAccountID_Admin"] as Feature_String;
            AccountID_User = features["JobAccountID_User"] as Feature_String;
            BillingID_Admin = features["JobBillingID_Admin"] as Feature_String;
            BillingID_User = features["JobBillingID_User"] as Feature_String;
            BillingIDPassword_Admin = features["JobBillingIDPassword_Admin"] as Feature_String;
            BillingIDPassword_User = features["JobBillingIDPassword_User"] as Feature_String;
            AccountIDSelection = features["JobAccountIDSelection"] as Feature_PickOne;
            // Read from the queue property bag as a string; its value decides whether the
            // AccountMode lock can apply at all.
            SelectAccountingID = propertyBagHelper.GetQueuePropertyValueByString("Config:SelectAccountingID", PropertyBagHelper.DATATYPE.String);

            // Each constructed instance adds its own handler, so changing the account-ID selection
            // re-evaluates the account mode through every registered handler.
            if (AccountIDSelection != null)
            {
                AccountIDSelection.PropertyChanged += this.AccountModeDisplay;
            }

        }

        /// <summary>
        /// With null features the constructor returns at once, so the flags and feature references
        /// from any earlier instance stay as they were.
        /// </summary>
        public AccountingUIDisplay(FeatureCollection features, PropertyBagHelper propertyBagHelper, bool isAdministrators, bool isAppOpen)
        {
            if (features == null) { return; }

            // Registration comes before the flags are set and before both display calls, since
            // those calls read the stored features and flags.
            RegisterFeature(features, propertyBagHelper);
            isAdmin = isAdministrators;
            isApp = isAppOpen;

            //Accounting features display
            SetAccountModeDisplay();
            // The group rule runs after the mode rule so it gets the last word. For a non-admin in
            // the driver UI, the mode rule may set AccountMode to None, and the group rule then
            // sets it back to NotSelectable. In the reverse order AccountMode would end up
            // editable.
            SetAccountGroupDisplay();
        }

        /// <summary>
        /// Three cases: driver UI without admin rights locks the group as NotSelectable; the app,
        /// whatever the admin flag, marks it Invalid; driver UI with admin rights leaves every
        /// state unchanged.
        /// </summary>
        public static void SetAccountGroupDisplay()
        {
            //accounting feature group selectable? 
            if (!isApp && !isAdmin)
            {
                // When AccountMode is absent the option name defaults to "User", which locks only
                // the three top-level features.
                SetGroupNotSelectable(GetAccountModeOptionName());
            }
            else if (isApp)
            {
                SetGroupInvalid();
            }
        }

        /// <summary>
        /// The system, mode and ID-selection features are always locked. The owner-name, password,
        /// account-ID and billing features are locked only when the selected mode is
        /// "Administrator". In each case a feature already Invalid keeps that state.
        /// </summary>
        private static void SetGroupNotSelectable(string accountModeOptionName)
        {

            if (AccountingSystem != null) { AccountingSystem.ConstState = AccountingSystem.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
            if (AccountMode != null) { AccountMode.ConstState = AccountMode.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
            if (AccountIDSelection != null) { AccountIDSelection.ConstState = AccountIDSelection.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
            if (accountModeOptionName == "Administrator")
            {
                if (SpecifyJobOwnerName_Admin != null) { SpecifyJobOwnerName_Admin.ConstState = SpecifyJobOwnerName_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (SpecifyJobOwnerName_User != null) { SpecifyJobOwnerName_User.ConstState = SpecifyJobOwnerName_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerName_Admin != null) { JobOwnerName_Admin.ConstState = JobOwnerName_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerName_User != null) { JobOwnerName_User.ConstState = JobOwnerName_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerName_LoginName_Admin != null) { JobOwnerName_LoginName_Admin.ConstState = JobOwnerName_LoginName_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerName_LoginName_User != null) { JobOwnerName_LoginName_User.ConstState = JobOwnerName_LoginName_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerNamePassword_Admin != null) { JobOwnerNamePassword_Admin.ConstState = JobOwnerNamePassword_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (JobOwnerNamePassword_User != null) { JobOwnerNamePassword_User.ConstState = JobOwnerNamePassword_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (AccountID_Admin != null) { AccountID_Admin.ConstState = AccountID_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (AccountID_User != null) { AccountID_User.ConstState = AccountID_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (BillingID_Admin != null) { BillingID_Admin.ConstState = BillingID_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (BillingID_User != null) { BillingID_User.ConstState = BillingID_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (BillingIDPassword_Admin != null) { BillingIDPassword_Admin.ConstState = BillingIDPassword_Admin.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
                if (BillingIDPassword_User != null) { BillingIDPassword_User.ConstState = BillingIDPassword_User.ConstState == ConstType.Invalid ? ConstType.Invalid : ConstType.NotSelectable; }
            }

        }

        /// <summary>
        /// Unlike SetGroupNotSelectable, this overwrites any existing state and covers every
        /// feature whatever the account mode.
        /// </summary>
        private static void SetGroupInvalid()
        {
            if (AccountingSystem != null) { AccountingSystem.ConstState = ConstType.Invalid; }
            if (AccountMode != null) { AccountMode.ConstState = ConstType.Invalid; }
            if (SpecifyJobOwnerName_Admin != null) { SpecifyJobOwnerName_Admin.ConstState = ConstType.Invalid; }
            if (SpecifyJobOwnerName_User != null) { SpecifyJobOwnerName_User.ConstState = ConstType.Invalid; }
            if (AccountIDSelection != null) { AccountIDSelection.ConstState = ConstType.Invalid; }
            if (JobOwnerName_Admin != null) { JobOwnerName_Admin.ConstState = ConstType.Invalid; }
            if (JobOwnerName_User != null) { JobOwnerName_User.ConstState = ConstType.Invalid; }
            if (JobOwnerName_LoginName_Admin != null) { JobOwnerName_LoginName_Admin.ConstState = ConstType.Invalid; }
            if (JobOwnerName_LoginName_User != null) { JobOwnerName_LoginName_User.ConstState = ConstType.Invalid; }
            if (JobOwnerNamePassword_Admin != null) { JobOwnerNamePassword_Admin.ConstState = ConstType.Invalid; }
            if (JobOwnerNamePassword_User != null) { JobOwnerNamePassword_User.ConstState = ConstType.Invalid; }
            if (AccountID_Admin != null) { AccountID_Admin.ConstState = ConstType.Invalid; }
            if (AccountID_User != null) { AccountID_User.ConstState = ConstType.Invalid; }
            if (BillingID_Admin != null) { BillingID_Admin.ConstState = ConstType.Invalid; }
            if (BillingID_User != null) { BillingID_User.ConstState = ConstType.Invalid; }
            if (BillingIDPassword_Admin != null) { BillingIDPassword_Admin.ConstState = ConstType.Invalid; }
            if (BillingIDPassword_User != null) { BillingIDPassword_User.ConstState = ConstType.Invalid; }
            if (AccountIDSelection != null) { AccountIDSelection.ConstState = ConstType.Invalid; }
        }

        /// <summary>
        /// Runs for every property change on AccountIDSelection; only option or value changes lead
        /// to a recompute.
        /// </summary>
        private void AccountModeDisplay(object sender, PropertyChangedEventArgs e)
        {
            if (SelectedOptionChanged(e.PropertyName)) { SetAccountModeDisplay(); }
        }

        /// <summary>
        /// Needs AccountMode, AccountIDSelection and a non-empty SelectAccountingID. Example: with
        /// SelectAccountingID "None" and the selection "UserID_AccountID", AccountMode becomes
        /// NotSelectable. Any other pair, such as "None" with another option, sets it back to None
        /// so it is editable again. An Invalid AccountMode is never touched.
        /// </summary>
        public static void SetAccountModeDisplay()
        {
            if (AccountMode != null && SelectAccountingID != "" && AccountIDSelection != null)
            {
                if (SelectAccountingID == "None" && AccountIDSelection.SelectedOption.OptionName == "UserID_AccountID")
                {
                    if (AccountMode.ConstState != ConstType.Invalid)
                    {
                        AccountMode.ConstState = ConstType.NotSelectable;
                    }
                }
                else
                {
                    if (AccountMode.ConstState != ConstType.Invalid)
                    {
                        AccountMode.ConstState = ConstType.None;
                    }
                }
            }
        }

        /// <summary>
        /// Falls back to "User" when the feature is missing; otherwise it reads SelectedOption
        /// directly with no null check.
        /// </summary>
        private static string GetAccountModeOptionName()
        {
            return AccountMode == null ? "User" : AccountMode.SelectedOption.OptionName;
        }

        /// <summary>
        /// True for "SelectedOption", "Value" or "StringValue", the property names that signal a
        /// new choice or typed value.
        /// </summary>
        private bool SelectedOptionChanged(string propertyName)
        {
            return propertyName == "SelectedOption"
                || propertyName == "Value" || propertyName == "StringValue";
        }
    }
}
