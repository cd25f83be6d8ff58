// Stands in for the Windows print system: an in-memory printer property bag, read from a plain
// file of Name=Value lines (lines starting with # are comments).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Samples.Printing.PrinterExtension.Types
{
    public class PrinterPropertyBag : IPrinterPropertyBag
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static PrinterPropertyBag Load(string path)
        {
            PrinterPropertyBag bag = new PrinterPropertyBag();
            foreach (string line in File.ReadAllLines(path))
            {
                int separator = line.IndexOf('=');
                if (!line.StartsWith("#") && separator > 0)
                {
                    bag.values[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
            return bag;
        }

        // A missing name throws, as the print system does.
        public string GetString(string name)
        {
            return values[name];
        }

        public void SetString(string name, string value)
        {
            values[name] = value;
        }

        public bool GetBool(string name)
        {
            return bool.Parse(values[name]);
        }

        public int GetInt(string name)
        {
            return int.Parse(values[name], CultureInfo.InvariantCulture);
        }
    }
}
