using Microsoft.Samples.Printing.PrinterExtension;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// The start: opens a printer's settings from the event args that the print system hands to the
    /// printer extension.
    /// </summary>
    public class PrintHelperManager
    {
        public enum UIMODE
        {
            PRINTEREXTENSION
        }

        public PrintHelperManager(PrinterExtensionEventArgs printerExtensionEventArgs)
        {
            PrinterExtensionEventArgs = printerExtensionEventArgs;
            UIMode = UIMODE.PRINTEREXTENSION;
            PropBagHelper = new PropertyBagHelper(printerExtensionEventArgs.UserProperties,
                                                  printerExtensionEventArgs.DriverProperties,
                                                  printerExtensionEventArgs.QueueProperties);
            bIsLTCdriver = "true" == PropBagHelper.GetBool(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_LTCDriver");
            // The features read the property bags while they are built, so this comes last.
            FeatureCollection = new FeatureCollection(printerExtensionEventArgs.Ticket,
                                                      printerExtensionEventArgs.Ticket.GetCapabilities(), this);
        }

        public PrinterExtensionEventArgs PrinterExtensionEventArgs { get; private set; }

        public PropertyBagHelper PropBagHelper { get; private set; }

        public FeatureCollection FeatureCollection { get; private set; }

        public UIMODE UIMode { get; private set; }

        public bool bIsLTCdriver { get; private set; }
    }
}
