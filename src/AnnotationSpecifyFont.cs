/*
 * Saves and restores the annotation font settings (font name, color, size, bold, italic) in the
 * user's property bag as one XML string. Saving reads whichever of the five features exist into
 * name/value pairs and serializes them under an AnnotationValue root before storing them under the
 * "AnnotationFont" key. Restoring reads that key, parses the XML back into pairs and applies each
 * one to the matching feature. It falls back to fixed defaults when nothing is stored or the text
 * does not parse. The constructor must run first, since both paths use the features and property
 * bag it stores.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class AnnotationSpecifyFont
    {
        private Feature_String AnnotationFont { get; set; }
        private Feature_PickOne AnnotationFontColor { get; set; }
        private Feature_PickOne AnnotationFontSize { get; set; }
        private Feature_PickOne AnnotationBold { get; set; }
        private Feature_PickOne AnnotationItalic { get; set; }
        /// <summary>
        /// Per-user property bag used for both saving and restoring; SetFontFromPropertyBag does
        /// nothing if it is null.
        /// </summary>
        private PropertyBagHelper UserPropertyBag;

        //Constructor
        public AnnotationSpecifyFont(FeatureCollection features, PropertyBagHelper PropBagHelper)
        {
            AnnotationFont = features["JobAnnotationFont"] as Feature_String;
            AnnotationFontColor = features["JobAnnotationFontColor"] as Feature_PickOne;
            AnnotationFontSize = features["JobAnnotationFontSize"] as Feature_PickOne;
            AnnotationBold = features["JobAnnotationBold"] as Feature_PickOne;
            AnnotationItalic = features["JobAnnotationItalic"] as Feature_PickOne;
            UserPropertyBag = PropBagHelper;
        }

        public void SaveAnnotationFontValueToPropertybag()
        {
            var annotationPropertybag = GetAnnotationPanelValue();
            if (annotationPropertybag == null) { return; }

            // Each pair becomes a child named after the feature, with the value wrapped in Option,
            // for example <JobAnnotationFontSize><Option>Size_9</Option></JobAnnotationFontSize>.
            // With no features present the list is empty and the stored string is <AnnotationValue
            // />.
            var annotationSpecifyFont = new XElement("AnnotationValue", from value in annotationPropertybag select new XElement(value.Name, new XElement("Option", value.PropertyValue)));
            var annotationSpecifyFontValue = annotationSpecifyFont.ToString();
            UserPropertyBag.SaveUserPropertyValue("AnnotationFont", annotationSpecifyFontValue);
        }



        /// <summary>
        /// Entries follow a fixed order of font, color, size, bold, italic, and a missing feature
        /// is simply left out. The pick-one features contribute their selected option name and the
        /// font contributes its free text.
        /// </summary>
        private List<AnnotationPropertybag> GetAnnotationPanelValue()
        {
            List<AnnotationPropertybag> annotationPropertybag = new List<AnnotationPropertybag>();

            if (AnnotationFont != null)
            {
                var anPropbag = new AnnotationPropertybag()
                {
                    Name = "JobAnnotationFont",
                    PropertyValue = AnnotationFont.StringValue
                };
                annotationPropertybag.Add(anPropbag);
            }

            if (AnnotationFontColor != null)
            {
                var anPropbag = new AnnotationPropertybag()
                {
                    Name = "JobAnnotationFontColor",
                    PropertyValue = AnnotationFontColor.SelectedOption.OptionName
                };
                annotationPropertybag.Add(anPropbag);
            }
            if (AnnotationFontSize != null)
            {
                var anPropbag = new AnnotationPropertybag()
                {
                    Name = "JobAnnotationFontSize",
                    PropertyValue = AnnotationFontSize.SelectedOption.OptionName
                };
                annotationPropertybag.Add(anPropbag);
            }
            if (AnnotationBold != null)
            {
                var anPropbag = new AnnotationPropertybag()
                {
                    Name = "JobAnnotationBold",
                    PropertyValue = AnnotationBold.SelectedOption.OptionName
                };
                annotationPropertybag.Add(anPropbag);
            }
            if (AnnotationItalic != null)
            {
                var anPropbag = new AnnotationPropertybag()
                {
                    Name = "JobAnnotationItalic",
                    PropertyValue = AnnotationItalic.SelectedOption.OptionName
                };
                annotationPropertybag.Add(anPropbag);
            }

            return annotationPropertybag;
        }


        /// <summary>
        /// Restoring overwrites the current panel values, either with the stored ones or with the
        /// defaults below.
        /// </summary>
        public void SetFontFromPropertyBag()
        {
            if (UserPropertyBag == null) { return; }

            var annotationSpecifyFont = UserPropertyBag.GetValueByString(PropertyBagHelper.PROPERTYBAGTYPE.USER, "AnnotationFont", PropertyBagHelper.DATATYPE.String);

            var defaultAnnotation = new List<AnnotationPropertybag>
                {
                    new AnnotationPropertybag { Name = "JobAnnotationFont", PropertyValue = Resources.IDS_DEFAULTWATERMARKFONT },
                    new AnnotationPropertybag { Name = "JobAnnotationFontColor", PropertyValue = "Black" },
                    new AnnotationPropertybag { Name = "JobAnnotationFontSize", PropertyValue = "Size_9" },
                    new AnnotationPropertybag { Name = "JobAnnotationBold", PropertyValue = "ON" },
                    new AnnotationPropertybag { Name = "JobAnnotationItalic", PropertyValue = "OFF" }
                };

            // Nothing stored yet under "AnnotationFont", so the defaults are applied: the resource
            // font, Black, Size_9, bold ON and italic OFF.
            if (annotationSpecifyFont == null) { SetAnnotationFontPanelValue(defaultAnnotation); return; }

            XElement annotationSpecifyFontPropertyBag = null;
            // Any parse failure, such as truncated or non-XML text, also falls back to the
            // defaults rather than leaving the features partly set.
            try { annotationSpecifyFontPropertyBag = XElement.Parse(annotationSpecifyFont); }
            catch { SetAnnotationFontPanelValue(defaultAnnotation); return; }//default

            // Each child of the root becomes one pair. XElement.Value joins all descendant text,
            // so the nested Option wrapper written on save comes back as the bare value, for
            // example "Size_9".
            var propertybag = (from x in annotationSpecifyFontPropertyBag.Elements()
                               select new AnnotationPropertybag
                               {
                                   Name = x.Name.ToString(),
                                   PropertyValue = x.Value
                               }).ToList();

            SetAnnotationFontPanelValue(propertybag);
        }


        /// <summary>
        /// Pairs are applied in list order. Unknown names and absent features are skipped, and if a
        /// name appears twice the later value wins. Pick-one values go through SetOption by option
        /// name, while the font is assigned as a string.
        /// </summary>
        private void SetAnnotationFontPanelValue(List<AnnotationPropertybag> list)
        {
            foreach (var annotationPropertybag in list)
            {
                if (annotationPropertybag.Name == "JobAnnotationFont" && AnnotationFont != null)
                {
                    AnnotationFont.StringValue = annotationPropertybag.PropertyValue;
                }
                else if (annotationPropertybag.Name == "JobAnnotationFontColor" && AnnotationFontColor != null)
                {
                    AnnotationFontColor.SetOption(annotationPropertybag.PropertyValue);
                }
                else if (annotationPropertybag.Name == "JobAnnotationFontSize" && AnnotationFontSize != null)
                {
                    AnnotationFontSize.SetOption(annotationPropertybag.PropertyValue);
                }
                else if (annotationPropertybag.Name == "JobAnnotationBold" && AnnotationBold != null)
                {
                    AnnotationBold.SetOption(annotationPropertybag.PropertyValue);
                }
                else if (annotationPropertybag.Name == "JobAnnotationItalic" && AnnotationItalic != null)
                {
                    AnnotationItalic.SetOption(annotationPropertybag.PropertyValue);
                }
            }
        }

        /// <summary>
        /// Simple name/value pair shared by the save, restore and default paths; Name holds the
        /// feature key such as "JobAnnotationBold".
        /// </summary>
        class AnnotationPropertybag
        {
            public string Name { get; set; }
            public string PropertyValue { get; set; }

        }
    }
}
