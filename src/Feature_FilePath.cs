/*
 * Wraps a string print-schema parameter that holds a file path, pairing it with a lazily created
 * list of string options and a separate display string that the stored value does not follow. The
 * StringValue override runs the inherited validation first and writes through to the parameter
 * initializer only when no error resulted. IsValid checks the display string, not the stored
 * value, and UpdateToDefault resets the option list as well as the value.
 */
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.Collections.ObjectModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling file path features
    //
    public class Feature_FilePath : Feature_String 
    {
        private ObservableCollection<string> _options;

        //
        // Constructor
        //
        public Feature_FilePath()
        {
        }
        //
        // Image Options
        //
        public ObservableCollection<string> Options
        {
            get {
                // The list is created on first read without raising a change event, so callers can
                // add to Options before any list has been assigned.
                if (_options == null)
                {
                    _options = new ObservableCollection<string>();
                }
                return _options; }
            set
            {
                _options = value;
                OnPropertyChanged("Options");
            }
        }

        // Display Image Name in ComboBox
        public override string StringValue
        {
            get
            {
                return this._paramIni.StringValue;
            }
            set
            {
                validateValue(value);
                // A rejected value is never written, yet the change event still fires so bound
                // views re-read the unchanged stored value and the new ErrorMsg.
                if (this.ErrorMsg == null)
                {
                    this._paramIni.StringValue = value;
                }
                OnPropertyChanged("StringValue");
            }
        }
        /// <summary>
        /// Starts empty and is never copied to the parameter initializer; only IsValid reads it.
        /// </summary>
        private string _displayStringValue = "";
        public string DisplayStringValue
        {
            get
            {
                return _displayStringValue;
            }
            set
            {
                _displayStringValue = value;
                OnPropertyChanged("DisplayStringValue");
            }
        }

        public override bool IsValid()
        {
            if (this.StringValidation != null && this.StringValidation.IsNeedCheckWhenOK)
            {
                // Only when the validation object asks for a check on OK; otherwise the ErrorMsg
                // left by earlier edits decides the result.
                validateValue(this.DisplayStringValue);
            }
            if (this.ErrorMsg != null)
            {
                return false;
            }
            return true;
        }

        public override void UpdateToDefault(string value)
        {
            this.Options.Clear();
            // A default that fails validation is not written by the override above, and the error
            // is cleared straight afterwards either way.
            this.StringValue = value;
            this.ErrorMsg = null;
        }
    }
}
