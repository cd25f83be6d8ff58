// The start: opens the sample printer in stubs/ as the print system would, builds the dialog's
// helpers on its settings, applies each Name=Value of the command line as the dialog would, then
// prints every feature and the print ticket.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Samples.Printing.PrinterExtension;
using PrinterExtensionLibrary.AdditionalHelper;

namespace PrinterExtensionLibrary.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The host: --app=<name> opens the settings from an application's print dialog.
            string sourceApplication = args.Where(x => x.StartsWith("--app=")).Select(x => x.Substring(6)).FirstOrDefault();
            // Opens the sample printer under the program's own folder; sourceApplication stays
            // null when no --app= argument is given.
            PrinterExtensionEventArgs e = PrinterExtensionEventArgs.Open(Path.Combine(AppContext.BaseDirectory, "SamplePrinter"), sourceApplication);
            // Building the manager also builds the FeatureCollection, which runs the opening
            // rules, so every feature below starts from those states.
            PrintHelperManager manager = new PrintHelperManager(e);
            FeatureCollection features = manager.FeatureCollection;
            PropertyBagHelper bags = manager.PropBagHelper;
            bool isAppOpen = Utilities.IsAppOpen(e.SourceApplication);
            // --admin: the user is an administrator, as the dialog learns it from Windows.
            bool isAdministrators = args.Contains("--admin");

            // The dialog: it answers the questions about files, and builds its helpers.
            NPDLFormInfo.ApplyCheckIsFileExist += (sender, a) => a.IsFileExist = File.Exists(a.FilePath);
            // These events are static, so the handlers serve every instance; they are attached
            // before any helper is built or any value is applied.
            BitmapWatermark.CheckIsFileExist += (sender, a) => a.IsFileExist = File.Exists(a.FilePath);
            // Form headers are read from disk by ReadFormInfo below.
            NPDLFormInfo.ApplyGetFormInfo += (sender, a) => a.FormInfo = ReadFormInfo(a.FilePath);
            // Always answers 0x10, which GetPaperCompatibleEventArgs documents as compatible.
            NPDLFormInfo.ApplyGetPaperCompatible += (sender, a) => a.PaperCompatible = 0x10;
            ListViewElementManager panels = new ListViewElementManager(manager);
            // The helpers are not kept: apart from BitmapWatermark, ApplyHelperStates reaches them
            // only through static methods.
            new Nprint(features);
            new AnnotationHeaderFooter(features, bags, isAppOpen, isAdministrators, Environment.UserName);
            new AnnotationSpecifyFont(features, bags).SetFontFromPropertyBag();
            BitmapWatermark bitmapWatermark = new BitmapWatermark(features, bags);
            new BillingIDPassword(features, bags);
            new AccountingUIDisplay(features, bags, isAdministrators, isAppOpen);
            new SecurePrint(features, bags);
            new NPDLFormInfo(features);
            // Lays the helper locks over the states that the opening rules left.
            ApplyHelperStates(bitmapWatermark);

            // Each Name=Value argument is applied in command-line order; arguments beginning with
            // -- are skipped here.
            foreach (string arg in args.Where(x => !x.StartsWith("--") && x.Contains('=')))
            {
                // Splits at the first '=', so JobStampText=a=b gives the name JobStampText and the
                // value a=b.
                string name = arg.Substring(0, arg.IndexOf('='));
                string value = arg.Substring(arg.IndexOf('=') + 1);
                // A name the printer does not offer gives null, for which every is test below is
                // false.
                Feature feature = features[name];
                if (feature is Feature_PickOne)
                {
                    // Feature_PickOne finds no option for an unknown name and keeps its current
                    // choice.
                    feature.SetOption(value);
                }
                else if (feature is Feature_Numeric)
                {
                    // Feature_ZoomValue is tested inside the numeric branch because it is a
                    // Feature_Numeric; the value is parsed with the invariant culture, so 1.5
                    // means one and a half in any locale.
                    if (feature is Feature_ZoomValue)
                    {
                        ((Feature_ZoomValue)feature).AutoScale = false;
                    }
                    ((Feature_Numeric)feature).Value = decimal.Parse(value, CultureInfo.InvariantCulture);
                }
                else if (feature is Feature_FilePath || feature is Feature_SeparatorString || name.EndsWith("Font"))
                {
                    ((Feature_String)feature).StringValue = value;
                }
                else if (feature is Feature_String)
                {
                    // IDs, passwords and texts are kept Base64-encoded in the ticket.
                    ((Feature_String)feature).StringValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                }
                else
                {
                    Console.Error.WriteLine("The printer offers no " + name);
                }
                // Each choice that is set reruns the rules through FeatureValueChanged and
                // replaces the states, so the helper locks are laid on again after every argument.
                ApplyHelperStates(bitmapWatermark);
            }

            // Lists only the top-level titles of the panel list.
            Console.WriteLine("Panels: " + string.Join(", ", panels.ListViewElementList.Where(x => x.Depth == 0 && x is ListViewElementTitle).Select(x => x.TitleName)));
            // Sorted by name, since the collection enumerates in dictionary order.
            foreach (Feature feature in features.OrderBy(x => x.FeatureName))
            {
                Feature_PickOne pickOne = feature as Feature_PickOne;
                Feature_String text = feature as Feature_String;
                // A feature that is neither a choice nor a text is read as a number, printed with
                // the invariant culture.
                string value = (pickOne != null) ? pickOne.SelectedOption.OptionName
                    : (text != null) ? text.StringValue : ((Feature_Numeric)feature).Value.ToString(CultureInfo.InvariantCulture);
                // Only texts and NPrint_Feature choices carry an error message.
                string error = (text != null) ? text.ErrorMsg : (feature is NPrint_Feature) ? ((NPrint_Feature)feature).ErrorMsg : null;
                // Lists just the options whose ConstState is not None, as Name:State.
                string options = (pickOne == null) ? "" : string.Join("", pickOne.Options.Where(x => x.ConstState != ConstType.None).Select(x => " " + x.OptionName + ":" + x.ConstState));
                if (pickOne != null && pickOne.ToggleConstState != ConstType.None)
                {
                    options += " toggle:" + pickOne.ToggleConstState;
                }
                // Line breaks in the message are flattened so that each feature prints on one
                // line.
                Console.WriteLine(feature.FeatureName + " = " + value + " [" + feature.ConstState + options + "]"
                    + (string.IsNullOrEmpty(error) ? "" : " " + error.Replace("\r", "").Replace("\n", " ")));
            }
            // The ticket is printed last, with every choice written into it.
            Console.WriteLine(e.Ticket.XmlNode);
        }

        // The dialog lays the helpers' own locks over the states that the rules give after a change.
        private static void ApplyHelperStates(BitmapWatermark bitmapWatermark)
        {
            // BitmapWatermark is the only helper reached through its instance; the others work
            // through static methods.
            bitmapWatermark.SetBitmapOptionState();
            Nprint.SettingNprintConstState();
            AnnotationHeaderFooter.HeaderFooterSetting();
            AccountingUIDisplay.SetAccountModeDisplay();
            AccountingUIDisplay.SetAccountGroupDisplay();
            BillingIDPassword.SetBillingPasswordDisplay_Admin();
            BillingIDPassword.SetBillingPasswordDisplay_User();
            SecurePrint.SecurePrintPasscodeDisplay();
        }

        // The header of an NPDL form file, laid out as FormInfo declares it.
        private static FormInfo ReadFormInfo(string filePath)
        {
            // Reads the whole file, then cuts or zero-pads it to the size of FormInfo: a file
            // shorter than the structure leaves the missing fields zero, and a longer one loses
            // everything past the header.
            byte[] header = File.ReadAllBytes(filePath);
            Array.Resize(ref header, Marshal.SizeOf(typeof(FormInfo)));
            // Pinned so the garbage collector cannot move the array while PtrToStructure copies
            // from its address.
            GCHandle handle = GCHandle.Alloc(header, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<FormInfo>(handle.AddrOfPinnedObject());
            }
            finally
            {
                // Freed in finally, so the pin is released even when the copy throws.
                handle.Free();
            }
        }
    }
}
