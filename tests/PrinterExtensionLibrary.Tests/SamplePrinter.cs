using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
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
        /// <summary>
        /// What the dialog answers when NPDLFormInfo asks for the paper compatibility.
        /// </summary>
        public static byte PaperCompatible = 0x10;

        private static readonly List<string> temporaryFiles = new List<string>();

        static SamplePrinter()
        {
            // The dialog answers these questions; here the files themselves answer them.
            BitmapWatermark.CheckIsFileExist += (sender, e) => e.IsFileExist = File.Exists(e.FilePath);
            NPDLFormInfo.ApplyCheckIsFileExist += (sender, e) => e.IsFileExist = File.Exists(e.FilePath);
            NPDLFormInfo.ApplyGetFormInfo += (sender, e) => e.FormInfo = ReadFormInfo(e.FilePath);
            NPDLFormInfo.ApplyGetPaperCompatible += (sender, e) => e.PaperCompatible = PaperCompatible;
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => temporaryFiles.ForEach(File.Delete);
        }

        public static FormInfo ReadFormInfo(string filePath)
        {
            byte[] header = File.ReadAllBytes(filePath);
            Array.Resize(ref header, Marshal.SizeOf(typeof(FormInfo)));
            GCHandle handle = GCHandle.Alloc(header, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<FormInfo>(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }

        public static string TemporaryFile(string extension, byte[] content = null)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllBytes(path, content ?? new byte[0]);
            temporaryFiles.Add(path);
            return path;
        }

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
