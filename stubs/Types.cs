// Stands in for the Windows print system: the printer-extension API types that the print system
// hands to a printer extension, with only the members that this project calls.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Microsoft.Samples.Printing.PrinterExtension.Types
{
    public enum ConstrainedSetting
    {
        NoConstraint,
        PrintTicket,
        Admin,
        Device
    }

    public enum ParameterDataType
    {
        Integer,
        NumericString,
        String
    }

    public interface IPrintSchemaOption
    {
        string Name { get; }
        string DisplayName { get; }
        ConstrainedSetting Constrained { get; }
        string GetPropertyValue(string propertyName);
        string GetDisplayNameForStandard();
    }

    public interface IPrintSchemaPageMediaSizeOption : IPrintSchemaOption
    {
        uint WidthInMicrons { get; }
        uint HeightInMicrons { get; }
    }

    public interface IPrintSchemaFeature
    {
        string Name { get; }
        string DisplayName { get; }
        IPrintSchemaOption SelectedOption { get; set; }
    }

    public interface IPrintSchemaParameterDefinition
    {
        string Name { get; }
        string DisplayName { get; }
        int RangeMax { get; }
        int RangeMin { get; }
        ParameterDataType DataType { get; }
    }

    public interface IPrintSchemaParameterInitializer
    {
        string StringValue { get; set; }
        int IntegerValue { get; set; }
    }

    public interface IPrintSchemaCapabilities
    {
        XDocument XmlNode { get; }
        IPrintSchemaFeature GetFeature(string featureName, string namespaceUri);
        IEnumerable<IPrintSchemaOption> GetOptions(IPrintSchemaFeature feature);
        IPrintSchemaParameterDefinition GetParameterDefinition(string parameterName, string namespaceUri);
    }

    public interface IPrintSchemaTicket
    {
        XDocument XmlNode { get; }
        IPrintSchemaCapabilities GetCapabilities();
        IPrintSchemaFeature GetFeature(string featureName, string namespaceUri);
        IPrintSchemaParameterInitializer GetParameterInitializer(string parameterName, string namespaceUri);
    }

    public interface IPrinterPropertyBag
    {
        string GetString(string name);
        void SetString(string name, string value);
        bool GetBool(string name);
        int GetInt(string name);
    }
}
