// Stands in for the Windows print system: the event args that hand a printer extension the print
// ticket (with its capabilities), the property bags and the application that asked for them.
using System;
using System.IO;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace Microsoft.Samples.Printing.PrinterExtension
{
    public class PrinterExtensionEventArgs : EventArgs
    {
        public PrinterExtensionEventArgs(IPrintSchemaTicket ticket, string sourceApplication, IPrinterPropertyBag driverProperties, IPrinterPropertyBag queueProperties, IPrinterPropertyBag userProperties)
        {
            Ticket = ticket;
            SourceApplication = sourceApplication;
            DriverProperties = driverProperties;
            QueueProperties = queueProperties;
            UserProperties = userProperties;
        }

        // Opens a printer kept as plain files in a folder, as the print system opens a queue.
        public static PrinterExtensionEventArgs Open(string folder, string sourceApplication)
        {
            return new PrinterExtensionEventArgs(
                new PrintSchemaTicket(XDocument.Load(Path.Combine(folder, "PrintTicket.xml")), XDocument.Load(Path.Combine(folder, "PrintCapabilities.xml"))),
                sourceApplication,
                PrinterPropertyBag.Load(Path.Combine(folder, "DriverPropertyBag.txt")),
                PrinterPropertyBag.Load(Path.Combine(folder, "QueuePropertyBag.txt")),
                PrinterPropertyBag.Load(Path.Combine(folder, "UserPropertyBag.txt")));
        }

        public IPrintSchemaTicket Ticket { get; private set; }
        public string SourceApplication { get; private set; }
        public IPrinterPropertyBag DriverProperties { get; private set; }
        public IPrinterPropertyBag QueueProperties { get; private set; }
        public IPrinterPropertyBag UserProperties { get; private set; }
    }
}
