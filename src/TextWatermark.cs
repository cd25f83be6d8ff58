namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Tells the watermark text check whether the text watermark is chosen. The state is static,
    /// so the collection built last decides.
    /// </summary>
    public class TextWatermark
    {
        private static Feature_PickOne Watermark = null;

        public TextWatermark(FeatureCollection features)
        {
            Watermark = features["JobWatermark"] as Feature_PickOne;
        }

        public static bool IsNeedCheckTextWhenOK()
        {
            return Watermark != null && Watermark.SelectedOption.OptionName == "Text";
        }
    }
}
