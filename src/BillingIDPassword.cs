/*
 * Keeps two billing-ID and billing-password feature pairs (one admin, one user) consistent. A
 * password field becomes not selectable while its billing ID is empty. Its error message reflects
 * whether the Base64-decoded password is all digits, with a length from the configured minimum up
 * to the feature's RangeMax. The constructor looks up the features and the queue's minimum-digit
 * setting, stores them in static fields shared by every instance, and subscribes to changes of
 * both billing IDs. Each refresh sets the display state before the error message, and
 * StringValidation_BillingIDPassword reads the static minimum through GetMinDigitPasscode.
 */
namespace PrinterExtensionLibrary.AdditionalHelper
{
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using System;
using System.ComponentModel;

    public class BillingIDPassword
    {
        /// <summary>
        /// Raw text of the queue setting; an empty string stops registration before anything is
        /// subscribed.
        /// </summary>
        private string MinDigitPasscodeOption;
        /// <summary>
        /// Stays 0 until a registration gets past the empty-setting check, because a static uint
        /// starts at zero.
        /// </summary>
        private static uint minDigitPasscode;

        private static Feature_String BillingID_Admin { get; set; }
        private static Feature_String BillingID_User { get; set; }
        private static Feature_String BillingIDPassword_Admin { get; set; }
        private static Feature_String BillingIDPassword_User { get; set; }
        private static Feature_PickOne AccountMode { get; set; }
        
        public static uint GetMinDigitPasscode()
        {
            return minDigitPasscode;
        }

        private bool RegisterFeature(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            // All five features are static, so a later instance replaces the features stored by an
            // earlier one.
            BillingID_Admin = features["JobBillingID_Admin"] as Feature_String;
            BillingID_User = features["JobBillingID_User"] as Feature_String;
            BillingIDPassword_Admin = features["JobBillingIDPassword_Admin"] as Feature_String;
            BillingIDPassword_User = features["JobBillingIDPassword_User"] as Feature_String;
            AccountMode = features["JobAccountMode"] as Feature_PickOne;

            MinDigitPasscodeOption = propertyBagHelper.GetQueuePropertyValueByString("Config:MinDigitPasscode", PropertyBagHelper.DATATYPE.String);

            // AccountMode is not part of this test, so registration can succeed without it; the
            // static SetBillingPasswordDisplay methods then do nothing.
            if (MinDigitPasscodeOption == "" || BillingID_Admin == null || BillingID_User == null || BillingIDPassword_Admin == null || BillingIDPassword_User == null)
            {
                return false;
            }

            // A setting that is not a base-10 number makes Convert.ToUInt32 throw here, after the
            // features have already been stored.
            minDigitPasscode = Convert.ToUInt32(MinDigitPasscodeOption);

            // Only the billing IDs are watched, and the handlers react to any property change on
            // them, not only to the value.
            BillingID_Admin.PropertyChanged += BillingPasswordDisplay_Admin;
            BillingID_User.PropertyChanged += BillingPasswordDisplay_User;

            return true;
        }

        public BillingIDPassword(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            if (features == null)
            {
                return;
            }

            // The result is not used further; a failed registration leaves this instance with no
            // subscriptions.
            if (!RegisterFeature(features, propertyBagHelper))
            {
                return;
            }
        }

        private bool SelectedOptionChanged(string propertyName)
        {
            return (propertyName == "SelectedOption") | (propertyName == "Value") | (propertyName == "StringValue");
        }

        private void BillingPasswordDisplay_Admin(object sender, PropertyChangedEventArgs e)
        {
            if ((BillingID_Admin != null) && (BillingIDPassword_Admin != null))
            {
                // Order matters: SetErrorMessage reads the password's ConstState, which this call
                // may just have changed.
                SetBillingPasswordDisplayStatus(BillingID_Admin, BillingIDPassword_Admin);
                SetErrorMessage(BillingID_Admin, BillingIDPassword_Admin);
            }
        }

        private void BillingPasswordDisplay_User(object sender, PropertyChangedEventArgs e)
        {
            if ((BillingID_User != null) && (BillingIDPassword_User != null))
            {
                SetBillingPasswordDisplayStatus(BillingID_User, BillingIDPassword_User);
                SetErrorMessage(BillingID_User, BillingIDPassword_User);
            }
        }

        public static void SetBillingPasswordDisplay_Admin()
        {
            if ((AccountMode != null) && (BillingID_Admin != null) && (BillingIDPassword_Admin != null))
            {
                SetBillingPasswordDisplayStatus(BillingID_Admin, BillingIDPassword_Admin);
                SetErrorMessage(BillingID_Admin, BillingIDPassword_Admin);
            }
        }

        /// <summary>
        /// Static entry point for refreshing the user pair from outside; it does nothing until
        /// AccountMode has been found.
        /// </summary>
        public static void SetBillingPasswordDisplay_User()
        {
            if ((AccountMode != null) && (BillingID_User != null) && (BillingIDPassword_User != null))
            {
                SetBillingPasswordDisplayStatus(BillingID_User, BillingIDPassword_User);
                SetErrorMessage(BillingID_User, BillingIDPassword_User);
            }
        }

        /// <summary>
        /// An empty billing ID makes the password NotSelectable unless it is Invalid, which is
        /// kept. A non-empty ID copies None to the password only when the ID itself is None;
        /// otherwise the password keeps its state.
        /// </summary>
        private static void SetBillingPasswordDisplayStatus(Feature_String factor_Feature, Feature_String solution_Feature)
        {
            if (factor_Feature.StringValue == "")
            {
                if (solution_Feature.ConstState != ConstType.Invalid)
                {
                    solution_Feature.ConstState = ConstType.NotSelectable;
                }
            }
            else
            {
                if (factor_Feature.ConstState == ConstType.None)
                {
                    solution_Feature.ConstState = ConstType.None;
                }
            }
        }

        /// <summary>
        /// With an empty ID the password value is cleared too, so no stale password remains.
        /// Example with minimum 4 and RangeMax 8: a password decoding to "123" gets IDS_WARNING_55
        /// with the display name, 4 and 8, while "12345" clears the message. A password in any
        /// state other than None just loses its message.
        /// </summary>
        private static void SetErrorMessage(Feature_String factor_Feature, Feature_String solution_Feature)
        {
            if (factor_Feature.StringValue == "")
            {
                solution_Feature.StringValue = "";
                solution_Feature.ErrorMsg = null;
                return;
            }

            if (solution_Feature.ConstState == ConstType.None)
            {
                if (!isValidation(Utilities.Base64Decode(solution_Feature.StringValue), minDigitPasscode, (uint)solution_Feature.RangeMax))
                {
                    solution_Feature.ErrorMsg = string.Format(Resources.IDS_WARNING_55, solution_Feature.DisplayName, minDigitPasscode, solution_Feature.RangeMax);
                }
                else
                {
                    solution_Feature.ErrorMsg = null;
                }
            }
            else
            {
                solution_Feature.ErrorMsg = null;
            }
        }

        /// <summary>
        /// Counts characters while rejecting any non-digit at once, so "12a" fails on the 'a'; an
        /// empty value passes only when rangeMin is 0.
        /// </summary>
        private static bool isValidation(string value, uint rangeMin, uint rangeMax)
        {
            uint count = 0;

            foreach (var x in value)
            {
                if ((x < '0') || (x > '9'))
                {
                    return false;
                }
                count++;
            }

            if ((count < rangeMin) || (count > rangeMax))
            {
                return false;
            }

            return true;
        }
    }
}
