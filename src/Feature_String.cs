/*
 * Wraps a string print-schema parameter for text boxes and keeps a validation error message.
 * Initialize reads the display name and length range from the definition, overrides the range for
 * known parameter names, hands the range to an optional StringValidation object and then loads the
 * current value through the validating setter. validateValue picks a validation routine by feature
 * name and stores its result in ErrorMsg, where null means valid. Validation is skipped while the
 * feature is constrained (ConstState not None), and UpdateConstState decides when the error is
 * cleared or recomputed.
 */
using System;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling strings/NUMBER features (text boxes)
    //
    public class Feature_String : Feature, IFeature_String
    {
        /// <summary>
        /// Backs ErrorMsg; null means no error.
        /// </summary>
        private string   _error;
        /// <summary>
        /// Protected so derived features can read and write the stored value directly.
        /// </summary>
        protected IPrintSchemaParameterInitializer _paramIni;
        private   IPrintSchemaParameterDefinition   _paramDef;

        //
        // Constructor
        //
        public Feature_String()
        {
        }

        //
        // Additional Initialization
        // Note : Creator should call this initialize
        //
        public virtual void Initialize( IPrintSchemaParameterInitializer paramIni , IPrintSchemaParameterDefinition paramDef, StringValidation sv)
        {
            try
            {
                if(paramIni != null && paramDef != null)
                {
                    // for Display Name
                    try
                    {
                        this.DisplayName = paramDef.DisplayName;
                    }
                    catch (Exception)
                    {
                        // Some definitions throw when asked for a display name, so the raw
                        // parameter name is used instead.
                        this.DisplayName = paramDef.Name;
                    }
                    // for RangeMax/RangeMin
                    this.RangeMax     = paramDef.RangeMax;
                    this.RangeMin     = paramDef.RangeMin;            
                    // Known names override the definition's range, e.g.
                    // "JobJobOwnerNamePassword_User" becomes 4 to 12 whatever the definition says;
                    // any name not listed, such as "JobBillingID_User", keeps the definition's
                    // range.
                    switch (paramDef.Name)
                    {
                      case "JobWatermarkText":
                        this.RangeMax = 64;
                        break;

                      case "JobJobOwnerName_LoginName_Admin":
                        this.RangeMax = 32;
                        break; 
                      case "JobJobOwnerName_LoginName_User":
                        this.RangeMax = 32;
                        break; 

                      case "JobAccountID_Admin":
                        this.RangeMax = 32;
                        break;
                      case "JobAccountID_User":
                        this.RangeMax = 32;
                        break;

                      case "JobJobOwnerNamePassword_Admin":
                        this.RangeMin = 4;
                        this.RangeMax = 12;
                        break;
                      case "JobJobOwnerNamePassword_User":
                        this.RangeMin = 4;
                        this.RangeMax = 12;
                        break;

                      case "JobBillingIDPassword_Admin":
                        this.RangeMax = 12;
                        break;
                      case "JobBillingIDPassword_User":
                        this.RangeMax = 12;
                        break;

                      case "JobEmailAddress":
                        this.RangeMax = 128;
                        break;

                      case "JobSecurePrintPasscode":
                        this.RangeMax = 12;
                        break;


                      case "JobStampText":
                        this.RangeMax = 12;
                        break;
                      case "JobStamp2Text":
                        this.RangeMax = 12;
                        break;
                      case "JobAnnotationWFText":
                        this.RangeMax = 64;
                        break;
                      case "JobAnnotationWFPreviewText":
                        this.RangeMax = 64;
                        break;
                     default:
                        break;
                    }

                    this._paramIni = paramIni;
                    this._paramDef = paramDef;
                }
            }
            catch( Exception)
            {
                // Any failure while reading the definition is rethrown as this one generic
                // exception.
                throw new Exception("Failed to create a Feature object whose type is String.");
            }
            // The validation object gets its range before the value is loaded, so the initial
            // value is checked against the overridden limits.
            if (sv != null)
            {
                this.StringValidation = sv;
                this.StringValidation.RangeMax = this.RangeMax;
                this.StringValidation.RangeMin = this.RangeMin;
                this.PlaceholderText = this.StringValidation.MakePlaceHolderText();
            }
            // This runs outside the null check above and goes through the setter, so it validates
            // the value, sets ErrorMsg and raises StringValue.
            this.StringValue = paramIni.StringValue;
        }

        public override void UpdateConstState(IPrintSchemaCapabilities capabilities, DspConstInfo dspConstInfo)
        {
            // Reset first: a feature is constrained only while dspConstInfo reports a state other
            // than None.
            this.ConstState = ConstType.None;
            if (dspConstInfo != null)
            {
                if (dspConstInfo.FeatureConstState != ConstType.None)
                {
                    this.ConstState = dspConstInfo.FeatureConstState;
                    // A constrained value is not checked, so any earlier error is dropped.
                    this.ErrorMsg = null;
                }
            }
            else
            {
                // When dspConstInfo is null the value is checked again, except for the form file
                // path feature; when it is present with state None, ErrorMsg is left as it was.
                if (FeatureName != "PageNPDLFormFilePath")
                {
                    validateValue(this.StringValue);
                }
            }
        }

        //
        // Range Max
        //
        public int RangeMax
        {
            // Only Initialize and SetRangeMax change this.
            get;
            private set;
        }

        //
        // Range Min
        //
        public int RangeMin
        {
            get;
            private set;
        }
        //
        // Unit Type string
        //
        public int UnitType
        {
            // UnitType, RangeType and SetType are passed to validation only for the billing ID,
            // job owner name and secure print user ID or retrieve document name branches.
            get;
            set;
        }
        //
        // Range Type string
        //
        public int RangeType
        {
            get;
            set;
        }
        //
        // Set Type string
        //
        public int SetType
        {
            get;
            set;
        }

        //
        // StringValue
        //
        public virtual string StringValue
        {
            get
            {
                return this._paramIni.StringValue;
            }
            set
            {
                // A value that fails validation is still written; the failure shows only in
                // ErrorMsg.
                validateValue(value);
                this._paramIni.StringValue = value;
                OnPropertyChanged("StringValue");
            }
        }

        public override bool IsValid()
        {
            if (this.StringValidation != null && this.StringValidation.IsNeedCheckWhenOK)
            {
                // Only when the validation object asks for a check on OK; otherwise the result
                // rests on the ErrorMsg left by earlier edits.
                validateValue(this.StringValue);
            }
            if (this.ErrorMsg != null)
            {
                return false;
            }
            return true;
        }

        protected void validateValue(string value)
        {
            // Without a validation object, or while the feature is constrained, ErrorMsg is left
            // unchanged.
            if ((this.StringValidation != null) && (ConstState == ConstType.None))
            {
                if (FeatureName == "JobEmailAddress" ||
                    FeatureName == "JobAccountID_Admin" || FeatureName == "JobAccountID_User" ||
                    FeatureName == "JobJobOwnerNamePassword_Admin" || FeatureName == "JobJobOwnerNamePassword_User" ||
                    FeatureName == "JobAnnotationWFText")
                {
                    // Each branch picks an error kind by feature name and hands the range to the
                    // validator; Convert.ToUInt32 throws OverflowException if a range value is
                    // negative.
                    int error = (int)EnumStringValidationStatus.RANGE_STRING;
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeRangeErrorMsg(value, this.DisplayName,
                                                                                    error,
                                                                    Convert.ToUInt32(this.RangeMin),
                                                                    Convert.ToUInt32(this.RangeMax));
                }
                else if (FeatureName == "JobBillingID_User" ||
                         FeatureName == "JobBillingID_Admin")
                {
                    int error = (int)EnumStringValidationStatus.RANGE_BILLINGID_STRING;
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeRangeErrorMsg(value, this.DisplayName, 
                                                                                error,
                                                                Convert.ToUInt32(this.RangeMin),
                                                                Convert.ToUInt32(this.RangeMax),
                                                                UnitType,
                                                                RangeType,
                                                                SetType);
                }
                else if (FeatureName == "JobBillingIDPassword_Admin" ||
                         FeatureName == "JobBillingIDPassword_User")
                {
                    int error = (int)EnumStringValidationStatus.RANGE_NUMERIC;
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeRangeErrorMsg(value, this.DisplayName,
                                                                            error,
                                                            Convert.ToUInt32(this.RangeMin),
                                                            Convert.ToUInt32(this.RangeMax));
                }
                else if (FeatureName == "JobJobOwnerName_Admin" ||
                         FeatureName == "JobJobOwnerName_User")
                {
                    int error = (int)EnumStringValidationStatus.RANGE_STRING;
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeRangeErrorMsg(value, this.DisplayName,
                                                                            error,
                                                                            Convert.ToUInt32(this.RangeMin),
                                                                            Convert.ToUInt32(this.RangeMax),
                                                                            UnitType,
                                                                            RangeType,
                                                                            SetType);
                }
                else if (FeatureName == "JobSecurePrintUserID" ||
                         FeatureName == "JobRetrieveDocName")
                {
                    int error = (int)EnumStringValidationStatus.RANGE_SECURETSIDS;
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeRangeErrorMsg(value, this.DisplayName,
                                                                            error,
                                                                            Convert.ToUInt32(this.RangeMin),
                                                                            Convert.ToUInt32(this.RangeMax),
                                                                            UnitType,
                                                                            RangeType,
                                                                            SetType);
                }
                else
                {
                    // Names not listed above get the validator's plain check without range
                    // arguments.
                    this.ErrorMsg = this.StringValidation.ValidateValueAndMakeErrorMsg(value);
                }
            }
        }


        public string PlaceholderText
        { get; set; }

        protected StringValidation StringValidation
        { get; set; }

        public string ErrorMsg
        {
            get { return this._error; }
            // Every assignment raises ErrorMsg, even when the message has not changed.
            set { this._error = value; OnPropertyChanged("ErrorMsg"); }
        }

        public override string FeatureName
        {
            get { return _paramDef.Name; }
        }

        public override string ImageResKey
        {
            get { return FeatureName; }
        }

        /// <summary>
        /// Goes through the validating setter, so a default that fails sets ErrorMsg.
        /// </summary>
        public virtual void UpdateToDefault(string value)
        {
            this.StringValue = value;
        }

        /// <summary>
        /// Skips validation, so ErrorMsg keeps describing the previous value.
        /// </summary>
        public void SetStringValue(string value)
        {
            _paramIni.StringValue = value;
            OnPropertyChanged("StringValue");
        }

        /// <summary>
        /// Skips both validation and the change event, so bound views keep showing the old value
        /// until something else raises StringValue.
        /// </summary>
        public void SetStringValueWithoutEvent(string value)
        {
            _paramIni.StringValue = value;
        }

        //
        // Range Min
        //
        public void SetRangeMin(int value)
        {
            // Requires a validation object; the new minimum is kept both here and in the validator
            // so later checks and placeholder text agree.
            this.StringValidation.RangeMin = this.RangeMin = value;
        }

        //
        // Range Max
        //
        public void SetRangeMax(int value)
        {
            this.StringValidation.RangeMax = this.RangeMax = value;
        }

        public void SetPlaceholderText()
        {
            // Call after SetRangeMin or SetRangeMax so the placeholder shows the new limits.
            this.PlaceholderText = this.StringValidation.MakePlaceHolderText();
        }

    }
}
