/*
 * Extends the file-path feature with an observable list of form display entries, created on first
 * read like Options. Resetting to default first calls the static NPDLFormInfo.UpdateToDefault,
 * then clears the options, writes the value and clears the error. FormDispInfo itself is left
 * untouched by the reset.
 */
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.Collections.ObjectModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling form file features
    //
    public partial class Feature_NPDLFormInfo : Feature_FilePath
    {
        private ObservableCollection<FormDisplayInfo> _formDisplayInfo;
        //
        // Constructor
        //
        public Feature_NPDLFormInfo()
        {
        }

        //
        // Image Options
        //
        public ObservableCollection<FormDisplayInfo> FormDispInfo
        {
            get {
                if (_formDisplayInfo == null)
                {
                    _formDisplayInfo = new ObservableCollection<FormDisplayInfo>();
                }
                return _formDisplayInfo; }
            set
            {
                _formDisplayInfo = value;
                OnPropertyChanged("FormDispInfo");
            }
        }
        public override void UpdateToDefault(string value)
        {
            // Runs before the instance reset so the static form data is restored before the new
            // value's change event fires.
            NPDLFormInfo.UpdateToDefault();
            this.Options.Clear();
            this.StringValue = value;
            this.ErrorMsg = null;
        }
    }
}
