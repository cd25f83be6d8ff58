/*
 * Validation rules for string features, each returning a formatted warning when a value is
 * rejected and null when it is accepted. The base class checks a length range and, optionally,
 * that the value is all digits, and builds warning and placeholder texts from that range. Each
 * subclass overrides one of the three validation entry points with a rule for one feature, most of
 * them Base64-decoding the value first. Several rules return null at once when static state
 * elsewhere says the feature is not in use: the secure-print flags, the text-watermark and
 * separator switches, and the billing password's minimum digit count.
 */
namespace PrinterExtensionLibrary.AdditionalHelper
{
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

    /// <summary>
    /// StringValidation Feature Validation Rules
    /// </summary>
    public class StringValidation
    {
        /// <summary>
        /// RangeMin and RangeMax are not set here and start at 0, so with both at 0 only an empty
        /// or null string passes the base length test.
        /// </summary>
        public StringValidation(bool isNeedCheckWhenOK, bool isStringNumeric = false)
        {
            this.IsNeedCheckWhenOK = isNeedCheckWhenOK;
            this.IsStringNumeric = isStringNumeric;
        }

        public bool IsStringNumeric { get; set; }

        public int RangeMax { get; set; }

        public int RangeMin  { get; set; }

        public bool IsNeedCheckWhenOK { get; set; }

        public virtual string ValidateValueAndMakeErrorMsg(string value)
        {
            if (!ValidationValue(value))
            {
                return MakeErrorMsg();
            }

            return null;
        }

        /// <summary>
        /// The base range overloads ignore their extra arguments and apply the same checks as
        /// ValidateValueAndMakeErrorMsg; subclasses override them to use the arguments.
        /// </summary>
        public virtual string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            if (!ValidationValue(value))
            {
                return MakeErrorMsg();
            }

            return null;
        }

        public virtual string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max, int unitType, int rangeType, int setType)
        {
            if (!ValidationValue(value))
            {
                return MakeErrorMsg();
            }

            return null;
        }

        /// <summary>
        /// The digit regex runs only after the length test passes, so a value of the wrong length
        /// is never scanned.
        /// </summary>
        protected virtual bool ValidationValue(string value)
        {
            bool isValidRet = true;

            isValidRet = IsValidString_WithinRange(value);
            if (isValidRet && IsStringNumeric)
            {
                isValidRet = IsMatchNumeric(value);
            }

            return isValidRet;
        }

        /// <summary>
        /// The * quantifier lets an empty string match, so emptiness is left to the length range.
        /// </summary>
        protected bool IsMatchNumeric(string value)
        {
            string expression = "^([0-9])*$";
            return IsMatchExpression(value, expression);
        }

        /// <summary>
        /// A null value passes because only a non-null string is measured. Example with RangeMin 1
        /// and RangeMax 5: "abcdef" has length 6 and fails.
        /// </summary>
        protected bool IsValidString_WithinRange(object Value)
        {
            string out_text = (string)Value;
            if (out_text != null)
            {
                if (out_text.Length < RangeMin || out_text.Length > RangeMax)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// A new Regex is built from the given pattern on every call.
        /// </summary>
        protected bool IsMatchExpression(string value, string Expression)
        {
            Regex regex = new Regex(Expression);
            return regex.IsMatch(value);

        }

        /// <summary>
        /// Counts non-overlapping matches; StringValidation_SeparatorString uses it to count
        /// entries.
        /// </summary>
        protected int GetMatchesCount(string value, string Expression)
        {
            Regex regex = new Regex(Expression);
            return regex.Matches(value).Count;
        }


        protected virtual string MakeErrorMsg()
        {
            string ret = null;

            string message;
            if (IsStringNumeric)
            {
                message = Resources.IDS_WARNING_210;
            }
            else
            {
                message = Resources.IDS_WARNING_209;
            }
            // RangeMin fills {0} and RangeMax fills {1} of the chosen warning.
            ret = string.Format(message, this.RangeMin, this.RangeMax);

            return ret;
        }

        public virtual string MakePlaceHolderText()
        {
            string message = null;
            if (IsStringNumeric)
            {
                if (this.RangeMin == 0)
                {
                    message = Resources.IDS_WARNING_206;
                }
                else
                {
                    message = Resources.IDS_WARNING_208;
                }
            }
            else
            {
                if (this.RangeMin == 0)
                {
                    message = Resources.IDS_WARNING_205;
                }
                else
                {
                    message = Resources.IDS_WARNING_207;
                }
            }
            // Here RangeMax fills {0} and RangeMin fills {1}, the reverse of MakeErrorMsg; a
            // RangeMin of 0 selects a separate text.
            return string.Format(message, this.RangeMax, this.RangeMin);
        }
    }

    /// <summary>
    /// StringValidation Rule for TextWatermark
    /// </summary>
    public class StringValidation_WatermarkText : StringValidation
    {
        public StringValidation_WatermarkText(bool isNeedCheckWhenOK, bool isStringNumeric = false)
            : base(isNeedCheckWhenOK, isStringNumeric)
        {
        }

        /// <summary>
        /// Skips the check entirely unless TextWatermark asks for it; otherwise a decoded text that
        /// is empty or only whitespace is rejected with IDS_WARNING_204.
        /// </summary>
        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            if (!TextWatermark.IsNeedCheckTextWhenOK())
            {
                return null;
            }

            if (Utilities.Base64Decode(value).Trim() == "")
            {
                return Resources.IDS_WARNING_204;
            }

            return null;
        }
    }

    /// <summary>
    /// StringValidation Rule for TextStamp
    /// </summary>
    public class StringValidation_TiffStampText : StringValidation
    {
        public StringValidation_TiffStampText(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }


        /// <summary>
        /// Accepts only digits, upper-case A to Z, the characters from '#' through ')', and '-',
        /// '/' and '\\'. The first other character, such as a lower-case letter or a space, returns
        /// IDS_WARNING_216.
        /// </summary>
        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            string stampText = Utilities.Base64Decode(value);

            foreach (var x in stampText)
            {
                if ((x >= '0') && (x <= '9'))
                {
                    continue;
                }
                else if ((x >= 'A') && (x <= 'Z'))
                {
                    continue;
                }
                else if ((x >= '#') && (x <= ')'))
                {
                    continue;
                }
                else if ((x == '-') || (x == '/') || (x == '\\'))
                {
                   continue;
                }

                return Resources.IDS_WARNING_216;
            }

            //if the Stamp Text is empty , XPS Device Driver & PS3 support, 
            //should not cancel the job.
            return null;
        }
    }

    public class StringValidation_NPDLForm : StringValidation
    {
        public StringValidation_NPDLForm(bool isNeedCheckWhenOK, bool isStringNumeric = false)
            : base(isNeedCheckWhenOK, isStringNumeric)
        {
        }

        /// <summary>
        /// The message, or null, comes straight from NPDLFormInfo.ProcessFilePath.
        /// </summary>
        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            return NPDLFormInfo.ProcessFilePath(value);
        }
    }

    /// <summary>
    /// StringValidation Rule for Bitmap File Path in Watermark
    /// </summary>
    public class StringValidation_BitmapFilePath : StringValidation
    {
        public StringValidation_BitmapFilePath(bool isNeedCheckWhenOK, bool isStringNumeric = false)
            : base(isNeedCheckWhenOK, isStringNumeric)
        {
        }

        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            // Whatever BitmapWatermark.ProcessFilePath returns is passed on as the result.
            return BitmapWatermark.ProcessFilePath(value);
        }
    }

    /// <summary>
    /// StringValidation Rule for Separator String 
    /// </summary>
    public class StringValidation_SeparatorString : StringValidation
    {
        public StringValidation_SeparatorString(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        /// <summary>
        /// Works on the raw value without Base64 decoding, and does nothing while separator
        /// insertion is off.
        /// </summary>
        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            if (FeatureSeparator.IsInsertSeparatorOff())
            {
                return null;
            }

            // Each entry is 2 to 9 or a number from 10 to 9999 without a leading zero, with up to
            // 20 comma-separated entries and an optional trailing comma. Example: "2,10,300,"
            // matches, while "1,5" and "5,,6" do not.
            string expression = @"^([2-9]|([1-9]\d{1,3}))(,([2-9]|([1-9]\d{1,3}))){0,19},?$";
            string commaConstrain = @",\d";
            // Each comma followed by a digit starts another entry, so 20 or more such pairs mean
            // at least 21 entries; that case gets IDS_WARNING_212 instead of the format warning.
            if (GetMatchesCount(value, commaConstrain) < 20)
            {
                if (!IsMatchExpression(value, expression))
                {
                    return Resources.IDS_WARNING_211;
                }
            }
            else
            {
                return Resources.IDS_WARNING_212;
            }

            return null;
        }
    }

    //UserID
    public class StringValidation_UserID : StringValidation
    {

        public StringValidation_UserID(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        /// <summary>
        /// Accepts the decoded value when UnitsConvert.isValidation passes and the value is empty
        /// or not made only of spaces. The explicit empty test is needed because All returns true
        /// for an empty sequence. A rejected value gets the resource text whose key is IDS_WARNING_
        /// followed by warningID.
        /// </summary>
        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max, int unitType, int rangeType, int setType)
        {
            string tmpString = Utilities.Base64Decode(value);

            if (UnitsConvert.isValidation(tmpString, min, max, unitType, rangeType, setType) && ((tmpString == "") || !(tmpString.All(x => ' ' == x))))
            {
                return null;
            }
            else
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
        }
    }

    //Cover Page Email
    public class StringValidation_Email : StringValidation
    {
        public StringValidation_Email(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        /// <summary>
        /// min is used only in the message; the check itself requires 1 to max characters.
        /// </summary>
        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            if (!isValidation(value, max))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Allows '!' through '~', so spaces, control and non-ASCII characters fail, and an empty
        /// decoded value fails through the zero count.
        /// </summary>
        private bool isValidation(string value, uint rangeMax)
        {
            uint count = 0;

            var str = Utilities.Base64Decode(value);

            foreach (var x in str)
            {
                if ((x > '~') || (x < '!'))
                {
                    return false;
                }
                count++;
            }

            if ((count > rangeMax) || (count <= 0))
            {
                return false;
            }

            return true;
        }
    }

    //Annotation text
    public class StringValidation_AnnotationText : StringValidation
    {
        public StringValidation_AnnotationText(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            if (!isValidation(value, max))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the e-mail rule, space is allowed and an empty text passes; only the upper bound
        /// is checked.
        /// </summary>
        private bool isValidation(string value, uint rangeMax)
        {
            uint count = 0;

            var str = Utilities.Base64Decode(value);

            foreach (var x in str)
            {
                if ((x > '~') || (x < ' '))
                {
                    return false;
                }
                count++;
            }

            if (count > rangeMax)
            {
                return false;
            }

            return true;
        }
    }

    //Separation page - Account ID
    public class StringValidation_AccountID : StringValidation
    {
        public StringValidation_AccountID(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            if (!isValidation(value, max))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                // The message always shows 1 as the minimum, whatever min is passed.
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, 1, max);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same character range as the annotation text: printable ASCII including space, and an
        /// empty value passes.
        /// </summary>
        private bool isValidation(string value, uint rangeMax)
        {
            uint count = 0;

            var str = Utilities.Base64Decode(value);

            foreach (var x in str)
            {
                if ((x < ' ') || (x > '~'))
                {
                    return false;
                }
                count++;
            }

            if ((count > rangeMax))
            {
                return false;
            }

            return true;
        }
    }

    //Accounting(Login Name - Password)
    public class StringValidation_Password : StringValidation
    {
        public StringValidation_Password(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            if (!isValidation(value, min, max))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Printable ASCII including space. Example with rangeMin 4 and rangeMax 8: "abc" fails,
        /// while "" and "abcd" pass.
        /// </summary>
        private bool isValidation(string value, uint rangeMin, uint rangeMax)
        {
            uint count = 0;

            var str = Utilities.Base64Decode(value);

            foreach (var x in str)
            {
                if ((x < ' ') || (x > '~'))
                {
                    return false;
                }
                count++;
            }

            //In the new spec, when the account mode is service account, 
            //the password is an optional parameter
            if (count > 0 && (count < rangeMin || count > rangeMax))
            {
                return false;
            }

            return true;
        }
    }

    //Accounting(Billing ID)
    public class StringValidation_BillingID : StringValidation
    {
        public StringValidation_BillingID(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max, int unitType, int rangeType, int setType)
        {
            string tmpString = Utilities.Base64Decode(value);

            // An empty decoded ID is accepted before UnitsConvert is consulted; any other value
            // must pass it and contain something other than spaces.
            if (tmpString == "")
            {
                return null;
            }
            else
            {
                if (UnitsConvert.isValidation(tmpString, min, max, unitType, rangeType, setType) && !(tmpString.All(x => ' ' == x)))
                {
                    return null;
                }
                else
                {
                    string warningKey = "IDS_WARNING_" + warningID.ToString();
                    return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
                }
            }
        }
    }

    //Accounting(Account ID Password)
    public class StringValidation_BillingIDPassword : StringValidation
    {
        public StringValidation_BillingIDPassword(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max)
        {
            // The min passed in is replaced by BillingIDPassword's configured minimum, which is 0
            // until that class has registered; the message shows the replaced value.
            min = BillingIDPassword.GetMinDigitPasscode();
            if (!isValidation(value, min, max))
            {
               string warningKey = "IDS_WARNING_" + warningID.ToString();
               return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
               return null;
            }
        }

        /// <summary>
        /// Digits only, counted, then bounded. Example with a minimum of 4 and max 8: "1234"
        /// passes, while "12a4" and "123" fail; an empty value passes only with a minimum of 0.
        /// </summary>
        private bool isValidation(string value, uint rangeMin, uint rangeMax)
        {
            uint count = 0;

            var str = Utilities.Base64Decode(value);

            foreach (var x in str)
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

    //SecurePrint(UserID)
    public class StringValidation_SecurePrintUserID : StringValidation
    {
        public StringValidation_SecurePrintUserID(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max, int unitType, int rangeType, int setType)
        {
            // Returns null whenever the current job type does not call for a user ID.
            if (!SecurePrint.NeedSecurePrintUserID())
            {
                return null;
            }

            string tmpString = Utilities.Base64Decode(value);

            if (!UnitsConvert.isValidation(tmpString, min, max, unitType, rangeType, setType))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
                return null;
            }
        }
    }

    //SecurePrint(Passcode)
    public class StringValidation_Passcode : StringValidation
    {
        public StringValidation_Passcode(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        /// <summary>
        /// Ignores the base range and uses SecurePrint's minimum with the same fixed maximum of 12.
        /// A bad length and a non-digit give the same IDS_WARNING_200 text, named with
        /// IDS_JOBSECUREPRINTPASSCODE instead of a passed feature name.
        /// </summary>
        public override string ValidateValueAndMakeErrorMsg(string value)
        {
            if (!SecurePrint.NeedPasscode())
            {
                return null;
            }

            string tmpString = Utilities.Base64Decode(value);
            uint min = SecurePrint.MinDigitForPasscode();
            uint max = 12;

            if ((tmpString.Length > max) || (tmpString.Length < min))
            {
                return string.Format(Resources.IDS_WARNING_200, Resources.IDS_JOBSECUREPRINTPASSCODE, min, max);
            }

            foreach (var x in tmpString)
            {
                if ((x < '0') || (x > '9'))
                {
                    return string.Format(Resources.IDS_WARNING_200, Resources.IDS_JOBSECUREPRINTPASSCODE, min, max);
                }
            }
            return null;
        }
    }

    //SecurePrint(RetrieveDocName)
    public class StringValidation_RetrieveDocName : StringValidation
    {
        public StringValidation_RetrieveDocName(bool isStringNumeric = false)
            : base(isStringNumeric, false)
        {
        }

        public override string ValidateValueAndMakeRangeErrorMsg(string value, string featureName, int warningID, uint min, uint max, int unitType, int rangeType, int setType)
        {
            // Skipped unless SecurePrint says the chosen job and document types need a document
            // name.
            if (!SecurePrint.NeedRetrieveDocName())
            {
                return null;
            }

            string tmpString = Utilities.Base64Decode(value);

            if (!UnitsConvert.isValidation(tmpString, min, max, unitType, rangeType, setType))
            {
                string warningKey = "IDS_WARNING_" + warningID.ToString();
                return string.Format(Resources.ResourceManager.GetString(warningKey), featureName, min, max);
            }
            else
            {
                return null;
            }
        }
    }
}
