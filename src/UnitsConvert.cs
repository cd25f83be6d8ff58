using System.Globalization;
using System.Linq;
using System.Text;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Length and character checks of a text as the printer stores it.
    /// </summary>
    public static class UnitsConvert
    {
        static UnitsConvert()
        {
            // The locale's multibyte code pages and Shift_JIS are not built into .NET.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// True when the length, counted per StringCodeUnitType in the StringCodeSetType encoding,
        /// lies from min to max and each character lies within StringCodeRangeType.
        /// </summary>
        public static bool isValidation(string value, uint min, uint max, int unitType, int rangeType, int setType)
        {
            if ((StringCodeRangeType)rangeType == StringCodeRangeType.Ascii && value.Any(x => x > 0x7F))
            {
                return false;
            }
            if ((StringCodeRangeType)rangeType == StringCodeRangeType.Sjis)
            {
                try
                {
                    Encoding.GetEncoding(932, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback).GetByteCount(value);
                }
                catch (EncoderFallbackException)
                {
                    return false;
                }
            }

            long length = value.Length;
            if ((StringCodeUnitType)unitType == StringCodeUnitType.Byte)
            {
                switch ((StringCodeSetType)setType)
                {
                    case StringCodeSetType.Local:
                        length = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetByteCount(value);
                        break;
                    case StringCodeSetType.LocalWithUtf8:
                        // Text beyond ASCII is kept as UTF-8 behind a "URL:" mark.
                        length = value.All(x => x <= 0x7F) ? value.Length : "URL:".Length + Encoding.UTF8.GetByteCount(value);
                        break;
                    default:
                        length = Encoding.UTF8.GetByteCount(value);
                        break;
                }
            }
            return (min <= length) && (length <= max);
        }
    }
}
