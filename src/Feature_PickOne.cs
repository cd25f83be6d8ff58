using System.Collections.Generic;
using System.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling PICKONE features (combo boxes and ON/OFF switches)
    //
    public class Feature_PickOne : Feature, IFeature_PickOne
    {
        private IPrintSchemaFeature _ticketFeature;
        private IPrintSchemaFeature _capabilitiesFeature;
        private Option_PickOne _selectedOption;
        private bool _selectedOptionIsOn;
        private ConstType _toggleConstState;

        /// <summary>
        /// The same list as Options, in the order of the capabilities.
        /// </summary>
        internal List<Option_PickOne> options;

        //
        // Constructor
        //
        public Feature_PickOne()
        {
        }

        //
        // Additional Initialization
        // Note : Creator should call this initialize
        //
        public void Initialize(IPrintSchemaFeature ticketFeature, IPrintSchemaCapabilities capabilities,
                               IPrintSchemaFeature capabilitiesFeature, bool isStandardFeature, PrintHelperManager printHelperManager)
        {
            this._ticketFeature = ticketFeature;
            this._capabilitiesFeature = capabilitiesFeature;
            this.DisplayName = capabilitiesFeature.DisplayName;
            this.options = capabilities.GetOptions(capabilitiesFeature)
                .Select(x => new Option_PickOne(x, isStandardFeature, capabilitiesFeature.Name)).ToList();

            // The ticket names the chosen option; the capabilities give its full description.
            IPrintSchemaOption selected = ticketFeature.SelectedOption;
            this._selectedOption = this.options.Find(x => selected != null && x.SchemaOption.Name == selected.Name);
            this._selectedOptionIsOn = IsOn(this._selectedOption);
        }

        public List<Option_PickOne> Options
        {
            get { return this.options; }
        }

        /// <summary>
        /// Writes the choice into the ticket. Null, as a failed Find gives, keeps the current choice.
        /// </summary>
        public Option_PickOne SelectedOption
        {
            get { return this._selectedOption; }
            set
            {
                if (value == null)
                {
                    return;
                }
                this._ticketFeature.SelectedOption = value.SchemaOption;
                this._selectedOption = value;
                OnPropertyChanged("SelectedOption");
                if (this._selectedOptionIsOn != IsOn(value))
                {
                    this._selectedOptionIsOn = IsOn(value);
                    OnPropertyChanged("SelectedOptionIsOn");
                }
            }
        }

        //
        // ON/OFF switch
        //
        public bool SelectedOptionIsOn
        {
            get { return this._selectedOptionIsOn; }
            set { SetOption(value ? Utilities.ON : Utilities.OFF); }
        }

        public override void SetOption(string optionName)
        {
            this.SelectedOption = this.options.Find(x => x.OptionName == optionName);
        }

        /// <summary>
        /// The lock of the ON/OFF switch, kept apart from ConstState.
        /// </summary>
        public ConstType ToggleConstState
        {
            get { return this._toggleConstState; }
            set
            {
                this._toggleConstState = value;
                OnPropertyChanged("ToggleConstState");
            }
        }

        /// <summary>
        /// Invalid options outweigh NotSelectable ones; an option that no rule names is as free as
        /// the print system leaves it.
        /// </summary>
        public override void UpdateConstState(IPrintSchemaCapabilities capabilities, DspConstInfo dspConstInfo)
        {
            base.UpdateConstState(capabilities, dspConstInfo);
            foreach (Option_PickOne option in this.options)
            {
                if (dspConstInfo != null && dspConstInfo.InvalidOptions.Contains(option.OptionName))
                {
                    option.ConstState = ConstType.Invalid;
                }
                else if ((dspConstInfo != null && dspConstInfo.NotSelectableOptions.Contains(option.OptionName)) ||
                         option.SchemaOption.Constrained != ConstrainedSetting.NoConstraint)
                {
                    option.ConstState = ConstType.NotSelectable;
                }
                else
                {
                    option.ConstState = ConstType.None;
                }
            }
        }

        public override string FeatureName
        {
            get { return _capabilitiesFeature.Name; }
        }

        public override string ImageResKey
        {
            get { return FeatureName; }
        }

        private static bool IsOn(Option_PickOne option)
        {
            return option != null && option.OptionName == Utilities.ON;
        }
    }
}
