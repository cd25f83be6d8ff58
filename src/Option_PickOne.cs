/*
 * Wraps one option of a print schema feature so that a UI can bind to it. The constructor stores
 * the option first, and that sets the constraint state. It then records the feature and derives
 * the display name. ConstState and ImageResKey raise PropertyChanged when they are set. OptionName
 * and ImageResKey turn certain feature and option names into other ones, and the n-up feature
 * reads its PagesPerSheet property instead of the option name.
 */
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.ComponentModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class Option_PickOne : INotifyPropertyChanged
    {
        #region Fields
        private ConstType _constState;
        #endregion

        #region Constructor

        public Option_PickOne(IPrintSchemaOption op, bool isStandardFeature, string featureName)
        {
            // The option must not be null here, because the SchemaOption setter reads its
            // Constrained property.
            SchemaOption = op;
            IsStandardFeature = isStandardFeature;
            FeatureName = featureName;
            // This runs after IsStandardFeature is assigned because that flag picks where the
            // display name comes from.
            setDisplayName();
        }
        #endregion

        #region Properties

        public ConstType ConstState
        {
            get
            {
                return _constState;
            }
            set
            {
                _constState = value;
                OnPropertyChanged("ConstState");
            }
        }

        protected bool IsStandardFeature { get; set; }

        public string DisplayName { get; set; }
        public string FeatureName { get; set; }

        /// <summary>
        /// Returns false and leaves DisplayName unchanged when there is no option. Standard
        /// features take their name from GetDisplayNameForStandard, and all others use the option's
        /// own DisplayName.
        /// </summary>
        protected bool setDisplayName()
        {
            if (SchemaOption == null) return false;

            if (IsStandardFeature)
            {
                DisplayName = this.SchemaOption.GetDisplayNameForStandard();
            }
            else
            {
                DisplayName = SchemaOption.DisplayName;
            }

            return true;
        }

        public string OptionName
        {
            get
            {
                // For the n-up feature the name is the PagesPerSheet property value, for example
                // "4", rather than the schema option name.
                if (FeatureName == "JobNUpAllDocumentsContiguously")
                    return SchemaOption.GetPropertyValue("PagesPerSheet");
                else
                    return SchemaOption.Name;
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        private IPrintSchemaOption schemaOption;

        public IPrintSchemaOption SchemaOption
        {
            get
            {
                return schemaOption;
            }
            set
            {
                schemaOption = value;
                // Any constraint other than NoConstraint marks the option NotSelectable. Assigning
                // through the property raises ConstState change notification either way.
                if (schemaOption.Constrained != ConstrainedSetting.NoConstraint)
                {
                    ConstState = ConstType.NotSelectable;
                }
                else
                {
                    ConstState = ConstType.None;
                }
            }
        }

        private string _imageResKey;
        public string ImageResKey
        {
            get
            {
                // An explicitly assigned key wins. Otherwise the key is recomputed on every read
                // and never cached.
                if (_imageResKey != null) return _imageResKey;

                string tmpFeatureName = FeatureName;
                string tmpOption = SchemaOption.Name;
                //LeftorUp->LeftorTop
                if (tmpFeatureName == "JobPresentationDirection")
                {
                    tmpFeatureName = "JobMultipleUpOrder";
                    if (tmpOption == "LeftorUp") tmpOption = "LeftorTop";
                }
                else if (tmpFeatureName == "PageWaterMarks")
                {
                    tmpFeatureName = "JobWatermark";
                }
                else if (tmpFeatureName == "PagePrintOnFirstPage")
                {
                    tmpFeatureName = "JobFirstPageOnly";
                }
                else if (tmpFeatureName == "PageImageRotation")
                {
                    tmpFeatureName = "JobImageRotation180Degrees";
                    if (tmpOption == "ImageRotationOff") tmpOption = "NoRotation";
                    else if (tmpOption == "ImageRotationLandscape") tmpOption = "Landscape";
                    else if (tmpOption == "ImageRotationPortrait") tmpOption = "Portrait";
                    else if (tmpOption == "ImageRotationEnvelope") tmpOption = "PortraitAndLandscape";
                }
                else if (tmpFeatureName == "PageTonerSavingMode")
                {
                    tmpFeatureName = "JobTonerSave";
                }
                else if (tmpFeatureName == "JobInputBin")
                {
                    tmpFeatureName = "PageInputBin";
                }

                // Example: feature PagesPerSheet with option _4Up yields
                // "JobNUpAllDocumentsContiguously_4". Option names not listed pass through
                // unchanged.
                if (tmpFeatureName == "PagesPerSheet")
                {
                    tmpFeatureName = "JobNUpAllDocumentsContiguously";
                    if (tmpOption == "_1Up") tmpOption = "1";
                    else if (tmpOption == "_2Up") tmpOption = "2";
                    else if (tmpOption == "_4Up") tmpOption = "4";
                    else if (tmpOption == "_8Up") tmpOption = "8";
                    else if (tmpOption == "_16Up") tmpOption = "16";
                    else if (tmpOption == "_32Up") tmpOption = "32";
                    return tmpFeatureName + "_" + tmpOption;
                }
                else if (tmpFeatureName == "JobNUpAllDocumentsContiguously")
                {
                    // This feature already carries the count as a property, so the key uses it,
                    // giving "JobNUpAllDocumentsContiguously_2" for a value of 2.
                    return tmpFeatureName + "_" + SchemaOption.GetPropertyValue("PagesPerSheet");
                }
                else return tmpFeatureName + "_" + tmpOption;

            }
            set
            {
                // Assigning null restores the computed key on the next read.
                _imageResKey = value;
                OnPropertyChanged("ImageResKey");
            }
        }
        public override string ToString()
        {
            // DisplayName can still be null when the object was built without an option.
            return DisplayName;
        }
    }
}
