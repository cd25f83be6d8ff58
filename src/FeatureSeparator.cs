namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Tells the separator location checks whether separator pages are inserted. The state is
    /// static, so the collection built last decides.
    /// </summary>
    public class FeatureSeparator
    {
        private static Feature_PickOne InsertSeparators = null;

        public FeatureSeparator(FeatureCollection features)
        {
            InsertSeparators = features["JobInsertSeparators"] as Feature_PickOne;
        }

        /// <summary>
        /// A printer without the feature inserts no separator pages.
        /// </summary>
        public static bool IsInsertSeparatorOff()
        {
            return InsertSeparators == null || InsertSeparators.SelectedOption.OptionName == Utilities.JobInsertSeparators_OFF;
        }
    }
}
