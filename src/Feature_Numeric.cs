/*
 * Wraps an integer print-schema parameter as a decimal-valued feature for text boxes. Initialize
 * copies the display name and range from the parameter definition, finds the matching ParameterDef
 * element in the capabilities XML and reads its Multiple property from there. Value converts
 * between the decimal view and the initializer's integer storage, and only Integer parameters are
 * supported. Initialize must run with non-null arguments before Value, FeatureName or property
 * lookups are useful.
 */
using System;
using Microsoft.Samples.Printing.PrinterExtension.Types;
using System.Xml.Linq;
using System.Linq;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    //
    // Feature handling NUMBER features (text boxes)
    //
    public class Feature_Numeric : Feature, IFeature_Numeric
    {
        private IPrintSchemaParameterInitializer _paramIni;
        private IPrintSchemaParameterDefinition  _paramDef;
        private XElement                _pcFeatureElement;

        //
        // Constructor
        //
        public Feature_Numeric()
        {
        }

        //
        // Additional Initialization
        // Note : Creator should call this initialize
        //
        public virtual void Initialize(IPrintSchemaParameterInitializer paramIni , IPrintSchemaParameterDefinition paramDef, XElement capabilitiesRootXElement, bool isOEMFeature)
        {
            // With either argument null nothing is set, so the fields stay null and FeatureName
            // would throw a NullReferenceException on use.
            if(paramIni != null && paramDef != null)
            {
                try
                {
                    this._paramIni = paramIni;
                    this._paramDef = paramDef;

                    // for Display Name
                    try
                    {
                        this.DisplayName = this._paramDef.DisplayName;
                    }
                    catch (Exception)
                    {
                        // Some definitions throw when asked for a display name, so the raw
                        // parameter name is used as a fallback.
                        this.DisplayName = this._paramDef.Name;
                    }

                    // for MaxValue/MinValue
                    this.MaxValue = this._paramDef.RangeMax;
                    this.MinValue = this._paramDef.RangeMin;

                    //
                    // for Multiple
                    this._pcFeatureElement = capabilitiesRootXElement.Elements(psf + "ParameterDef").
                            First(x => x.Attribute("name").Value == ((isOEMFeature ? "ns0000:" : "psk:") + this._paramDef.Name));
                    this.Multiple = Convert.ToDecimal(GetPropertyFromParameterDefinition("Multiple"));
                }
                catch (Exception)
                {
                    // Every failure inside, including a missing ParameterDef or an unparsable
                    // Multiple, surfaces as this one generic exception.
                    throw new Exception("Failed to create a Feature object whose type is Numeric.");
                }
            }
        }

        //
        // Handle MaxValue
        //
        public decimal MaxValue
        {
            get;
            private set;
        }
        //
        // Handle MinValue
        //
        public decimal MinValue
        {
            get;
            private set;
        }
        public virtual decimal Value
        {
            get
            {
                decimal decimalValue = 0;

                if (this._paramDef != null && this._paramIni != null)
                {
                    // Non-integer parameters read back as 0.
                    if (this._paramDef.DataType == ParameterDataType.Integer)
                    {
                        decimalValue = Convert.ToDecimal(_paramIni.IntegerValue);
                    }
                }
                return decimalValue;
            }
            set
            {
                if (this._paramDef != null && this._paramIni != null)
                {
                    if (this._paramDef.DataType == ParameterDataType.Integer)
                    {
                        try
                        {
                            // Convert.ToInt32 rounds to the nearest integer with ties to even,
                            // e.g. 2.5 becomes 2, and throws OverflowException outside the int
                            // range, which is rethrown below.
                            this._paramIni.IntegerValue = Convert.ToInt32(value);
                            OnPropertyChanged("Value");
                        }
                        catch (Exception)
                        {
                            throw new Exception("Can't convert from decimal to int");
                        }
                    }
                    else
                    {
                        // Only Integer parameters can be written; other data types throw.
                        throw new NotImplementedException();
                    }
                }
            }
        }
        public decimal Multiple
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads the text of the Value child of the Property named "psf:" plus propertyName under
        /// the element found in Initialize, so it must not be called before Initialize succeeds.
        /// </summary>
        protected string GetPropertyFromParameterDefinition(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new Exception("Invalid Property Name");
            }

            try
            {
                return _pcFeatureElement.Elements(psf + "Property").
                                First(x => x.Attribute("name").Value == ("psf:" + propertyName)).Element(psf + "Value").Value;
            }
            catch (Exception)
            {
                // A missing Property, name attribute or Value child all end up here as the same
                // message.
                throw new Exception("Failure to get " + propertyName);
            }
        }

        public override string FeatureName
        {
            get { return _paramDef.Name; }
        }

        public override string ImageResKey
        {
            get { return FeatureName; }
        }
    }
}
