/*
 * Handles a text box of comma-separated numeric locations that is stored in ascending numeric
 * order. Initialize reuses the string feature setup, drops the placeholder and subscribes to its
 * own PropertyChanged so that ConstState changes update the error state. When the check on OK
 * runs, the value is validated and, if accepted, written back sorted through the validating
 * StringValue setter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.ComponentModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling strings features (text boxes)
    //
    public class Feature_SeparatorString : Feature_String
    {
        //
        // Constructor
        //
        public Feature_SeparatorString()
        {
        }
        //
        // Additional Initialization
        // Note : Creator should call this initialize
        //
        public override void Initialize(IPrintSchemaParameterInitializer paramIni, IPrintSchemaParameterDefinition paramDef, StringValidation sv)
        {
            base.Initialize(paramIni, paramDef, sv);
            // Clears the placeholder that the base Initialize built from the validation object.
            this.PlaceholderText = null;
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SeparatorStringChanged);
        }
        
        //
        // Sort comma separated locations in ascending order
        //
        private string SortLocations(string locations)
        {
            // Empty pieces are removed, e.g. "10,,2,5" becomes "10","2","5" and is returned as
            // "2,5,10" (numeric, not text, order).
            String[] locationsArray = locations.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> tmp = new List<int>();

            for (int i = 0; i < locationsArray.Length; i++)
            {
                // A non-numeric piece makes Convert.ToInt32 throw FormatException, so the value
                // should already have passed validation.
                tmp.Add(Convert.ToInt32(locationsArray[i]));
            }

            tmp.Sort();
            String locations_sorted = "";
            for (int i = 0; i < tmp.Count; i++)
			{
                locations_sorted += Convert.ToString(tmp[i]);
                if (i < tmp.Count-1)
                {
                    locations_sorted += ",";
                }
			}
            return locations_sorted;
        }

        protected void validateSortValue(string value)
        {
            if (this.StringValidation != null)
            {
                // With no validation object, ErrorMsg keeps whatever value it already had.
                this.ErrorMsg = this.StringValidation.ValidateValueAndMakeErrorMsg(value);
            }
            if (this.ErrorMsg == null)
            {
                // Writing through the property validates once more and raises the StringValue
                // change event.
                this.StringValue = SortLocations(value);
            }
        }

        public override bool IsValid()
        {
            if (this.StringValidation != null && this.StringValidation.IsNeedCheckWhenOK)
            {
                validateSortValue(this.StringValue);
            }
            if (this.ErrorMsg != null)
            {
                return false;
            }
            return true;
        }

        private void SeparatorStringChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConstState")
            {
                // A constrained feature shows no error.
                if (ConstState != ConstType.None)
                {
                    this.ErrorMsg = null;
                }
                else
                {
                    // With FeatureSeparator.IsInsertSeparatorOff() returning true, the field's
                    // content is not checked.
                    if (FeatureSeparator.IsInsertSeparatorOff())
                    {
                        this.ErrorMsg = null;
                    }
                    else
                    {
                        validateValue(this.StringValue);
                    }
                }
            }
        }
    }
}
