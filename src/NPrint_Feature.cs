/*
 * Adds a bindable error message to a pick-one feature for image combo boxes; unlike
 * Feature_String, the message starts as an empty string rather than null.
 */
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling STAPE/PUNCH/BOOKLET/BOOKOFFSET features (image comboboxs)
    //
    public class NPrint_Feature : Feature_PickOne
    {
        private string _error = "";

        //
        // Constructor
        //
        internal NPrint_Feature() 
        {
        }
        //
        // ErrorMsg
        //
        public string ErrorMsg
        {
            get { return this._error; }
            // Raises ErrorMsg on every assignment so the bound combo box can refresh its error
            // display.
            set { this._error = value; OnPropertyChanged("ErrorMsg"); }
        }
    }
}
