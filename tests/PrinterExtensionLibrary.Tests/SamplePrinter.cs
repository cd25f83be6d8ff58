using System;
using System.IO;
using System.Text;
using Microsoft.Samples.Printing.PrinterExtension;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

// The helpers keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinterExtensionLibrary.Tests
{
    /// <summary>
    /// Opens the sample printer of stubs/ as the print system hands it to the extension.
    /// </summary>
    internal static class SamplePrinter
    {
        public static PrinterExtensionEventArgs Args(string sourceApplication = null)
        {
            return PrinterExtensionEventArgs.Open(Path.Combine(AppContext.BaseDirectory, "SamplePrinter"), sourceApplication);
        }

        public static PrintHelperManager Open(Action<PrinterExtensionEventArgs> change = null, string sourceApplication = null)
        {
            PrinterExtensionEventArgs args = Args(sourceApplication);
            if (change != null)
            {
                change(args);
            }
            return new PrintHelperManager(args);
        }

        public static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
