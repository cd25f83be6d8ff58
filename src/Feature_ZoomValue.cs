/*
 * Adapts the numeric feature to a zoom value shown to the user at one hundredth of the stored
 * integer. AutoScale switches between an automatic mode, with fixed limits and a value kept only
 * in this object, and a fixed mode, where Value reads and writes the parameter through the base
 * class. The hiding MaxValue, MinValue and Multiple properties give the scaled limits that the UI
 * binds to. Initialize also reads a DefaultValue from the capabilities XML.
 */
using System;
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.Xml.Linq;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class Feature_ZoomValue : Feature_Numeric
    {
        /// <summary>
        /// Null until set; the setter ignores null, so once it has a value it cannot return to
        /// null.
        /// </summary>
        public bool? _autoScale;

        decimal _value;
        /// <summary>
        /// Start at 0 and stay there until AutoScale first receives a value, since the base
        /// Initialize sets the base class's own MaxValue and MinValue, not these.
        /// </summary>
        decimal _maxValue;
        decimal _minValue;

        //
        // Constructor
        //
        public Feature_ZoomValue() : base()
        {
        }

        //
        //
        // Additional Initialization
        // Note : Creator should call this initialize
        //
        public override void Initialize(IPrintSchemaParameterInitializer paramIni , IPrintSchemaParameterDefinition paramDef, XElement capabilitiesRootXElement, bool isOEMFeature)
        {
            // Must run first: it sets up the ParameterDef element that the DefaultValue lookup
            // reads.
            base.Initialize(paramIni, paramDef, capabilitiesRootXElement, isOEMFeature);

            try
            {
                // For DefaultValue
                this.DefaultValue = Convert.ToDecimal(GetPropertyFromParameterDefinition("DefaultValue"));
            }
            catch (Exception)
            {
                throw new Exception("Failed to create a Feature object whose type is Numeric.");
            }
        }

        //
        // Handle ZoomValue
        //

        /// <summary>
        /// Property which indicates if the Zooming is automatic through size-to-fit or as specified
        /// </summary>
        public bool? AutoScale
        {
            get { return _autoScale; }
            set
            {
                if (value.HasValue)
                {
                    // Assigning the current mode again does nothing, so limits are not recomputed.
                    if (value != _autoScale)
                    {
                        _autoScale = value;

                        if (_autoScale == true)
                        {
                            // for Automatic
                            this.MaxValue = 100000;
                            this.MinValue = 0;
                        }
                        else
                        {
                            // for When size is Fixed
                            this.MaxValue = base.MaxValue/100;
                            // Fixed mode scales the definition's range down by 100, e.g. a base
                            // maximum of 40000 gives 400.
                            this.MinValue = base.MinValue/100;
                        }
                    }
                }
            }
        }
        public new decimal MaxValue
        {
            get { return _maxValue; }
            set 
            {
                this._maxValue = value;
                OnPropertyChanged("MaxValue");
            }
        }
        public new decimal MinValue
        {
            get { return _minValue; }
            set
            {
                this._minValue = value;
                OnPropertyChanged("MinValue");
	        }
        }

        public new decimal Multiple
        {
            // Scaled like the value, e.g. a stored Multiple of 100 reads as 1.
            get { return base.Multiple/100; }
        }

        public override decimal Value
        {
            get
            {
                if ((AutoScale == false))
                {
                    // Fixed mode reads the parameter, e.g. a stored integer 15000 reads as 150.
                    return base.Value/100;
                }
                else
                {
                    // Don't use. This value indicates 100% fixed.
                    return _value/100;
                }
            }
            set
            {
                //
                // Use only when it is specified zoom value.
                //
                if (AutoScale == false)
                {
                    // Multiplied back before the base converts it to an integer, e.g. 125.5 is
                    // stored as 12550; with AutoScale true or null the assignment is ignored.
                    base.Value = value*100;
                }
            }
        }
        // For UI.
        public void SetScaleValue(decimal value)
        {
            if (AutoScale == true)
            {
                // In automatic mode the value lives only in this object and never reaches the
                // parameter initializer, but the event still lets bound views refresh Value.
                _value = value * 100;
                OnPropertyChanged("Value");
            }
        }
        public decimal DefaultValue
        {
            get;
            private set;
        }
    }
}
