// Stands in for the Windows print system: a PrintCapabilities and a PrintTicket document read with
// LINQ to XML. Choosing an option or setting a parameter value writes the ticket document.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Samples.Printing.PrinterExtension.Types
{
    internal static class PrintSchema
    {
        internal static readonly XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        internal static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

        // Resolves a "prefix:name" value against the namespaces in scope at the element.
        internal static XName Resolve(XElement context, string qualifiedName)
        {
            string[] parts = qualifiedName.Split(':');
            if (parts.Length == 1)
            {
                return XName.Get(parts[0]);
            }
            return context.GetNamespaceOfPrefix(parts[0]) + parts[1];
        }

        internal static XName NameOf(XElement element)
        {
            XAttribute name = element.Attribute("name");
            return name == null ? null : Resolve(element, name.Value);
        }

        internal static XElement Find(XElement parent, string kind, string name, string namespaceUri)
        {
            XName wanted = XName.Get(name, namespaceUri ?? "");
            return parent.Elements(psf + kind).FirstOrDefault(x => NameOf(x) == wanted);
        }

        // The Value of the psf:Property or psf:ScoredProperty whose name has this local part.
        internal static string PropertyValue(XElement element, string localName)
        {
            XElement property = element.Elements()
                .Where(x => x.Name == psf + "Property" || x.Name == psf + "ScoredProperty")
                .FirstOrDefault(x => NameOf(x).LocalName == localName);
            if (property == null || property.Element(psf + "Value") == null)
            {
                return null;
            }
            return property.Element(psf + "Value").Value;
        }

        internal static string Qualify(XElement context, XName name)
        {
            string prefix = context.GetPrefixOfNamespace(name.Namespace);
            if (prefix == null)
            {
                prefix = "ns" + context.Document.Root.Attributes().Count(x => x.IsNamespaceDeclaration);
                context.Document.Root.Add(new XAttribute(XNamespace.Xmlns + prefix, name.NamespaceName));
            }
            return prefix + ":" + name.LocalName;
        }
    }

    public class PrintSchemaOption : IPrintSchemaOption
    {
        internal PrintSchemaOption(XElement element)
        {
            Element = element;
        }

        internal static PrintSchemaOption Create(XElement element)
        {
            if (PrintSchema.NameOf(element.Parent).LocalName == "PageMediaSize")
            {
                return new PrintSchemaPageMediaSizeOption(element);
            }
            return new PrintSchemaOption(element);
        }

        internal XElement Element { get; private set; }

        internal XName QualifiedName
        {
            get { return PrintSchema.NameOf(Element); }
        }

        public string Name
        {
            get { return QualifiedName == null ? null : QualifiedName.LocalName; }
        }

        public string DisplayName
        {
            get { return PrintSchema.PropertyValue(Element, "DisplayName"); }
        }

        public ConstrainedSetting Constrained
        {
            get
            {
                XAttribute constrained = Element.Attribute("constrained");
                switch (constrained == null ? "None" : PrintSchema.Resolve(Element, constrained.Value).LocalName)
                {
                    case "PrintTicketSettings": return ConstrainedSetting.PrintTicket;
                    case "AdminSettings": return ConstrainedSetting.Admin;
                    case "DeviceSettings": return ConstrainedSetting.Device;
                    default: return ConstrainedSetting.NoConstraint;
                }
            }
        }

        public string GetPropertyValue(string propertyName)
        {
            return PrintSchema.PropertyValue(Element, propertyName);
        }

        public string GetDisplayNameForStandard()
        {
            return DisplayName ?? Name;
        }
    }

    public class PrintSchemaPageMediaSizeOption : PrintSchemaOption, IPrintSchemaPageMediaSizeOption
    {
        internal PrintSchemaPageMediaSizeOption(XElement element) : base(element)
        {
        }

        public uint WidthInMicrons
        {
            get { return uint.Parse(GetPropertyValue("MediaSizeWidth"), CultureInfo.InvariantCulture); }
        }

        public uint HeightInMicrons
        {
            get { return uint.Parse(GetPropertyValue("MediaSizeHeight"), CultureInfo.InvariantCulture); }
        }
    }

    public class PrintSchemaFeature : IPrintSchemaFeature
    {
        internal PrintSchemaFeature(XElement element)
        {
            Element = element;
        }

        internal XElement Element { get; private set; }

        public string Name
        {
            get { return PrintSchema.NameOf(Element).LocalName; }
        }

        public string DisplayName
        {
            get { return PrintSchema.PropertyValue(Element, "DisplayName"); }
        }

        // In a ticket the feature holds the one chosen option; choosing another rewrites it.
        public IPrintSchemaOption SelectedOption
        {
            get
            {
                XElement option = Element.Element(PrintSchema.psf + "Option");
                return option == null ? null : PrintSchemaOption.Create(option);
            }
            set
            {
                PrintSchemaOption chosen = (PrintSchemaOption)value;
                XElement option = new XElement(PrintSchema.psf + "Option");
                if (chosen.QualifiedName != null)
                {
                    option.Add(new XAttribute("name", PrintSchema.Qualify(Element, chosen.QualifiedName)));
                }
                foreach (XElement scored in chosen.Element.Elements(PrintSchema.psf + "ScoredProperty"))
                {
                    XElement copy = new XElement(scored);
                    copy.SetAttributeValue("name", PrintSchema.Qualify(Element, PrintSchema.NameOf(scored)));
                    option.Add(copy);
                }
                Element.Elements(PrintSchema.psf + "Option").Remove();
                Element.Add(option);
            }
        }
    }

    public class PrintSchemaParameterDefinition : IPrintSchemaParameterDefinition
    {
        private readonly XElement element;

        internal PrintSchemaParameterDefinition(XElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get { return PrintSchema.NameOf(element).LocalName; }
        }

        public string DisplayName
        {
            get { return PrintSchema.PropertyValue(element, "DisplayName"); }
        }

        public ParameterDataType DataType
        {
            get
            {
                string type = PrintSchema.PropertyValue(element, "DataType");
                return PrintSchema.Resolve(element, type).LocalName == "integer" ? ParameterDataType.Integer : ParameterDataType.String;
            }
        }

        public int RangeMax
        {
            get { return Range("MaxValue", "MaxLength"); }
        }

        public int RangeMin
        {
            get { return Range("MinValue", "MinLength"); }
        }

        // Integers are bounded by value, strings by length.
        private int Range(string valueProperty, string lengthProperty)
        {
            string text = PrintSchema.PropertyValue(element, DataType == ParameterDataType.Integer ? valueProperty : lengthProperty);
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    public class PrintSchemaParameterInitializer : IPrintSchemaParameterInitializer
    {
        private readonly XElement element;

        internal PrintSchemaParameterInitializer(XElement element)
        {
            this.element = element;
        }

        public string StringValue
        {
            get { return element.Element(PrintSchema.psf + "Value").Value; }
            set { SetValue(value ?? "", "xsd:string"); }
        }

        public int IntegerValue
        {
            get { return int.Parse(element.Element(PrintSchema.psf + "Value").Value, CultureInfo.InvariantCulture); }
            set { SetValue(value.ToString(CultureInfo.InvariantCulture), "xsd:integer"); }
        }

        private void SetValue(string text, string type)
        {
            XElement value = element.Element(PrintSchema.psf + "Value");
            if (value == null)
            {
                value = new XElement(PrintSchema.psf + "Value", new XAttribute(PrintSchema.xsi + "type", type));
                element.Add(value);
            }
            value.Value = text;
        }
    }

    public class PrintSchemaCapabilities : IPrintSchemaCapabilities
    {
        public PrintSchemaCapabilities(XDocument document)
        {
            XmlNode = document;
        }

        public XDocument XmlNode { get; private set; }

        public IPrintSchemaFeature GetFeature(string featureName, string namespaceUri)
        {
            XElement element = PrintSchema.Find(XmlNode.Root, "Feature", featureName, namespaceUri);
            return element == null ? null : new PrintSchemaFeature(element);
        }

        public IEnumerable<IPrintSchemaOption> GetOptions(IPrintSchemaFeature feature)
        {
            return ((PrintSchemaFeature)feature).Element.Elements(PrintSchema.psf + "Option").Select(x => (IPrintSchemaOption)PrintSchemaOption.Create(x)).ToList();
        }

        public IPrintSchemaParameterDefinition GetParameterDefinition(string parameterName, string namespaceUri)
        {
            XElement element = PrintSchema.Find(XmlNode.Root, "ParameterDef", parameterName, namespaceUri);
            return element == null ? null : new PrintSchemaParameterDefinition(element);
        }
    }

    public class PrintSchemaTicket : IPrintSchemaTicket
    {
        private readonly IPrintSchemaCapabilities capabilities;

        public PrintSchemaTicket(XDocument ticket, XDocument capabilities)
        {
            XmlNode = ticket;
            this.capabilities = new PrintSchemaCapabilities(capabilities);
        }

        public XDocument XmlNode { get; private set; }

        public IPrintSchemaCapabilities GetCapabilities()
        {
            return capabilities;
        }

        public IPrintSchemaFeature GetFeature(string featureName, string namespaceUri)
        {
            XElement element = PrintSchema.Find(XmlNode.Root, "Feature", featureName, namespaceUri);
            return element == null ? null : new PrintSchemaFeature(element);
        }

        public IPrintSchemaParameterInitializer GetParameterInitializer(string parameterName, string namespaceUri)
        {
            XElement element = PrintSchema.Find(XmlNode.Root, "ParameterInit", parameterName, namespaceUri);
            return element == null ? null : new PrintSchemaParameterInitializer(element);
        }
    }
}
