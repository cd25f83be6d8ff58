/*
 * Tracks which secure-print inputs a job needs and validates them as the user edits. Registration
 * reads the job-type and retrieve-document-type features and stores most of them in static fields.
 * It derives three static need flags from their selected options and subscribes so the flags are
 * recomputed and the needed fields rechecked whenever a selection changes. Changes to the user ID
 * switch the passcode between not selectable and editable. The static Need accessors and
 * MinDigitForPasscode expose this state to the StringValidation classes, which skip checks for
 * inputs not currently needed.
 */
namespace PrinterExtensionLibrary.AdditionalHelper
{
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using System;
using System.ComponentModel;

    public class SecurePrint
    {
        private string MinDigitPasscodeOption;

        private static Feature_String SecurePrintUserID { get; set; }
        private static Feature_String SecurePrintPasscode { get; set; }
        /// <summary>
        /// Unlike the other features this one is per instance, so only this instance's handlers can
        /// check it.
        /// </summary>
        private Feature_String RetrieveDocName { get; set; }
        private static Feature_PickOne JobType = null;
        private static Feature_PickOne RetrieveDocType = null;

        /// <summary>
        /// Set only by SetSecurePrintState; they keep their last values while either selection
        /// feature is missing.
        /// </summary>
        private static bool needSecurePrintUserID = false;
        private static bool needPasscode = false;
        private static bool needRetrieveDocName = false;
        private static uint minDigitForPasscode;

        private bool RegisterFeature(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            SecurePrintUserID = features["JobSecurePrintUserID"] as Feature_String;
            SecurePrintPasscode = features["JobSecurePrintPasscode"] as Feature_String;
            RetrieveDocName = features["JobRetrieveDocName"] as Feature_String;
            JobType = features["JobType"] as Feature_PickOne;
            RetrieveDocType = features["JobRetrieveDocType"] as Feature_PickOne;

            MinDigitPasscodeOption = propertyBagHelper.GetQueuePropertyValueByString("Config:MinDigitPasscode", PropertyBagHelper.DATATYPE.String);

            // Returning here leaves the features stored but skips the flag calculation and every
            // subscription.
            if (MinDigitPasscodeOption=="")
            {
                return false;
            }

            // A setting that is not a base-10 number makes Convert.ToUInt32 throw here.
            minDigitForPasscode = Convert.ToUInt32(MinDigitPasscodeOption);

            if (JobType != null && RetrieveDocType != null)
            {
                // The flags are computed once up front so the Need accessors are right before any
                // selection changes.
                SetSecurePrintState();
                JobType.PropertyChanged += JobTypeOrRetrieveDocTypeChanged;
                RetrieveDocType.PropertyChanged += JobTypeOrRetrieveDocTypeChanged; 
            }

            if (SecurePrintUserID != null)
            {
                SecurePrintUserID.PropertyChanged += this.SecurePrintPasscodeDisplay;
            }

            return true;
        }

        public SecurePrint(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            if (features == null)
            {
                return;
            }

            // The result is ignored, so a missing setting only means no handlers are attached.
            RegisterFeature(features, propertyBagHelper);
        }

        private void JobTypeOrRetrieveDocTypeChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property notifications are ignored. The flags are recomputed first because
            // they decide which checks run below; those checks read their features without a null
            // test, so the features must have been found.
            if (e.PropertyName == "SelectedOption")
            {
                SetSecurePrintState();
                if (needSecurePrintUserID)
                {
                    SecurePrintUserIDCheck();
                }
                if (needPasscode)
                {
                    SecurePrintPasscodeCheck();
                }
                if (needRetrieveDocName)
                {
                    RetrieveDocNameCheck();
                }
            }
            return;
        }

        private void SecurePrintPasscodeDisplay(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "StringValue")
            {
                SecurePrintPasscodeDisplay();
            }
        }

        /// <summary>
        /// Does nothing when the user ID feature is missing. With an empty ID the passcode is made
        /// NotSelectable and its message cleared; with an ID it becomes None and is checked. An
        /// Invalid passcode keeps its state and only loses its message.
        /// </summary>
        public static void SecurePrintPasscodeDisplay()
        {
            if (SecurePrintUserID != null)
            {
                if (SecurePrintUserID.StringValue == "" && SecurePrintPasscode.ConstState != ConstType.Invalid)
                {
                    SecurePrintPasscode.ConstState = ConstType.NotSelectable;
                    SecurePrintPasscode.ErrorMsg = null;
                }
                else if (SecurePrintUserID.StringValue != "" && SecurePrintPasscode.ConstState != ConstType.Invalid)
                {
                    SecurePrintPasscode.ConstState = ConstType.None;
                    SecurePrintPasscodeCheck();
                }
                else
                {
                    SecurePrintPasscode.ErrorMsg = null;
                }
            }
        }

        /// <summary>
        /// After this, the static SecurePrintPasscodeDisplay finds no user ID and does nothing.
        /// </summary>
        public void SetSecurePrintFeatureToNull()
        {
                SecurePrintUserID = null;
                SecurePrintPasscode = null;
        }

        /// <summary>
        /// Example: JobType SamplePrint with RetrieveDocType Auto needs a user ID but no passcode
        /// and no document name; SecurePrint with a document type other than Auto needs all three;
        /// NormalPrint needs none.
        /// </summary>
        private static void SetSecurePrintState()
        {
            if (JobType != null && RetrieveDocType != null)
            {
                // SelectedOption is dereferenced directly, so each selection feature must have an
                // option selected.
                string jobTypeString = JobType.SelectedOption.OptionName;
                string docTypeString = RetrieveDocType.SelectedOption.OptionName;
                if (jobTypeString == "SecurePrint" || jobTypeString == "SamplePrint")
                {
                    needSecurePrintUserID = true;
                }
                else
                {
                    needSecurePrintUserID = false;
                }
                if (jobTypeString == "SecurePrint")
                {
                    needPasscode = true;
                }
                else
                {
                    needPasscode = false;
                }

                if (jobTypeString != "NormalPrint" && docTypeString != "Auto")
                {
                    needRetrieveDocName = true;
                }
                else
                {
                    needRetrieveDocName = false;
                }
            }       
        }

        private void SecurePrintUserIDCheck()
        {
            if (!isValidUserID(SecurePrintUserID.StringValue, (uint)SecurePrintUserID.RangeMax))
            {
                // The message shows 1 as the minimum because isValidUserID rejects an empty
                // decoded value.
                SecurePrintUserID.ErrorMsg = string.Format(Resources.IDS_WARNING_119, SecurePrintUserID.DisplayName, 1, SecurePrintUserID.RangeMax);
            }
            else
            {
                SecurePrintUserID.ErrorMsg = null;
            }
        }

        private static void SecurePrintPasscodeCheck()
        {
            // The upper bound is fixed at 12 digits, independent of the feature's RangeMax, and
            // StringValidation_Passcode uses the same bound. Example with a minimum of 4: "1234"
            // clears the message, while "12a4" or "123" sets IDS_WARNING_200.
            uint min = minDigitForPasscode;
            uint max = 12;
            if (!isValidPasscode(SecurePrintPasscode.StringValue, min, max))
            {
                SecurePrintPasscode.ErrorMsg = string.Format(Resources.IDS_WARNING_200, SecurePrintPasscode.DisplayName, min, max);
            }
            else
            {
                SecurePrintPasscode.ErrorMsg = null;
            }
        }

        private void RetrieveDocNameCheck()
        {
            if (!isValidDocName(RetrieveDocName.StringValue, (uint)RetrieveDocName.RangeMax))
            {
                // 0 is shown as the minimum since isValidDocName accepts an empty name.
                RetrieveDocName.ErrorMsg = string.Format(Resources.IDS_WARNING_119, RetrieveDocName.DisplayName, 0, RetrieveDocName.RangeMax);
            }
            else
            {
                RetrieveDocName.ErrorMsg = null;
            }
        }

        /// <summary>
        /// Rejects an empty or too long decoded value and any control character up to 0x1F; every
        /// other character, including non-ASCII ones, passes.
        /// </summary>
        private bool isValidUserID(string value, uint RangeMax)
        {
            string b = Utilities.Base64Decode(value);
            if ((b.Length > RangeMax) || (b.Length == 0))
            {
                return false;
            }
            foreach (var x in b)
            {
                if (x <= 0x1f)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Length is tested before content, and either failure returns false without saying which
        /// one occurred.
        /// </summary>
        private static bool isValidPasscode(string value, uint RangeMin, uint RangeMax)
        {
            string b = Utilities.Base64Decode(value);
            if ((b.Length > RangeMax) || (b.Length < RangeMin))
            {
                return false;
            }
            foreach (var x in b)
            {
                if ((x < '0') || (x > '9'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Like the other checks, this one measures the Base64-decoded value; an empty name passes.
        /// </summary>
        private bool isValidDocName(string value, uint RangeMax)
        {
            string b = Utilities.Base64Decode(value);
            if (b.Length > RangeMax)
            {
                return false;
            }
            foreach (var x in b)
            {
                if (x <= 0x1f)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These accessors let the StringValidation classes skip inputs the current job type does
        /// not need.
        /// </summary>
        public static bool NeedSecurePrintUserID()
        {
            return needSecurePrintUserID;
        }

        public static bool NeedPasscode()
        {
            return needPasscode;
        }

        public static bool NeedRetrieveDocName()
        {
            return needRetrieveDocName;
        }

        /// <summary>
        /// Reads 0 until a registration has converted the setting.
        /// </summary>
        public static uint MinDigitForPasscode()
        {
            return minDigitForPasscode;
        }
    }
}
