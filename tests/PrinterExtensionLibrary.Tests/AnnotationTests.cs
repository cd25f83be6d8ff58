/*
 * Checks how the annotation header/footer and font helpers change a sample printer's features.
 * When the queue's header/footer limit is on, the font color, font name and bold toggle are locked
 * together, unless the helper's arguments spare the caller. Separately, the font settings
 * round-trip through the user property bag, or fall back to defaults when nothing usable is
 * stored. Each test opens a fresh sample printer and builds a helper over its feature collection
 * and property bag. The lock is applied in the helper's constructor, while saving and restoring
 * the font are separate calls on the same instance.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;
using Xunit;

namespace PrinterExtensionLibrary.Tests
{
    public class AnnotationTests
    {
        /// <summary>
        /// Opens a sample printer whose queue bag sets Config:HeaderFooterLimit to ON, which every
        /// locking case below needs.
        /// </summary>
        private static PrintHelperManager Limited()
        {
            return SamplePrinter.Open(x => x.QueueProperties.SetString("Config:HeaderFooterLimit", "ON"));
        }

        /// <summary>
        /// Reads the lock from the font color and asserts that the font name and bold toggle agree
        /// with it, so a partial lock fails the test instead of passing.
        /// </summary>
        private static bool IsLocked(FeatureCollection features)
        {
            bool locked = features["JobAnnotationFontColor"].ConstState == ConstType.NotSelectable;
            Assert.Equal(locked, features["JobAnnotationFont"].ConstState == ConstType.NotSelectable);
            // Bold is a pick-one whose toggle carries its own constraint state, so it is read
            // through ToggleConstState rather than ConstState.
            Assert.Equal(locked, ((Feature_PickOne)features["JobAnnotationBold"]).ToggleConstState == ConstType.NotSelectable);
            return locked;
        }

        [Fact]
        public void HeaderFooterLimitLocksTheAnnotationsForUsers()
        {
            PrintHelperManager manager = Limited();
            // The constructor alone applies the lock, so the helper object is not kept.
            new AnnotationHeaderFooter(manager.FeatureCollection, manager.PropBagHelper, false, false, "Tanaka");
            Assert.True(IsLocked(manager.FeatureCollection));
        }

        [Fact]
        public void HeaderFooterLimitSparesTheAdministratorOnlyInThePrintersPreferences()
        {
            PrintHelperManager administrator = Limited();
            // With the first flag false, either the Administrator user name or a true second flag
            // leaves all three features unlocked.
            new AnnotationHeaderFooter(administrator.FeatureCollection, administrator.PropBagHelper, false, false, "Administrator");
            Assert.False(IsLocked(administrator.FeatureCollection));

            PrintHelperManager flagged = Limited();
            new AnnotationHeaderFooter(flagged.FeatureCollection, flagged.PropBagHelper, false, true, "Tanaka");
            Assert.False(IsLocked(flagged.FeatureCollection));

            PrintHelperManager fromApplication = Limited();
            // With the first flag true, the Administrator name no longer exempts the caller and
            // the lock holds.
            new AnnotationHeaderFooter(fromApplication.FeatureCollection, fromApplication.PropBagHelper, true, false, "Administrator");
            Assert.True(IsLocked(fromApplication.FeatureCollection));

            PrintHelperManager tabSetting = Limited();
            // The AE variant takes no user name or flags, and it locks whenever the limit is on.
            new AnnotationHeaderFooterAE(tabSetting.FeatureCollection, tabSetting.PropBagHelper);
            Assert.True(IsLocked(tabSetting.FeatureCollection));

            // Without the limit key, neither helper locks, whatever arguments it gets.
            PrintHelperManager unlimited = SamplePrinter.Open();
            new AnnotationHeaderFooter(unlimited.FeatureCollection, unlimited.PropBagHelper, true, false, "Tanaka");
            new AnnotationHeaderFooterAE(unlimited.FeatureCollection, unlimited.PropBagHelper);
            Assert.False(IsLocked(unlimited.FeatureCollection));
        }

        [Fact]
        public void AnnotationFontIsSavedToTheUserBagAndSetBack()
        {
            PrintHelperManager manager = SamplePrinter.Open();
            FeatureCollection features = manager.FeatureCollection;
            // The helper is kept because saving and restoring must be called on the same instance.
            AnnotationSpecifyFont font = new AnnotationSpecifyFont(features, manager.PropBagHelper);
            ((Feature_String)features["JobAnnotationFont"]).StringValue = "Courier";
            features["JobAnnotationFontColor"].SetOption("Red");
            features["JobAnnotationItalic"].SetOption("ON");
            // Saving stores the current font, color and italic choice under the user bag's
            // AnnotationFont key, so the values changed after this call are what restoring must
            // undo.
            font.SaveAnnotationFontValueToPropertybag();

            features["JobAnnotationFontColor"].SetOption("Blue");
            ((Feature_String)features["JobAnnotationFont"]).StringValue = "Arial";
            // Restoring writes Courier and Red back over Arial and Blue, and italic, which was
            // never changed, stays ON.
            font.SetFontFromPropertyBag();

            Assert.Equal("Courier", ((Feature_String)features["JobAnnotationFont"]).StringValue);
            Assert.Equal("Red", ((Feature_PickOne)features["JobAnnotationFontColor"]).SelectedOption.OptionName);
            Assert.Equal("ON", ((Feature_PickOne)features["JobAnnotationItalic"]).SelectedOption.OptionName);
            // The stored string holds one XML element per feature, which is checked here by the
            // color element's opening tag.
            Assert.Contains("<JobAnnotationFontColor>", manager.PropBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.USER, "AnnotationFont"));
        }

        [Fact]
        public void AnnotationFontFallsBackToTheDefaults()
        {
            // Both a missing key and an unterminated root element with no values count as nothing
            // usable saved.
            foreach (string stored in new[] { null, "<AnnotationValue>" })
            {
                PrintHelperManager manager = SamplePrinter.Open(x =>
                {
                    if (stored != null)
                    {
                        x.UserProperties.SetString("AnnotationFont", stored);
                    }
                });
                FeatureCollection features = manager.FeatureCollection;
                ((Feature_String)features["JobAnnotationFont"]).StringValue = "Courier";
                // Non-default values are set first, so the assertions prove that the fallback
                // actually overwrote them.
                features["JobAnnotationFontSize"].SetOption("Size_16");
                features["JobAnnotationBold"].SetOption("OFF");

                // With nothing usable stored, restoring resets the font to the resource default,
                // the size to Size_9 and bold to ON.
                new AnnotationSpecifyFont(features, manager.PropBagHelper).SetFontFromPropertyBag();

                Assert.Equal(Resources.IDS_DEFAULTWATERMARKFONT, ((Feature_String)features["JobAnnotationFont"]).StringValue);
                Assert.Equal("Size_9", ((Feature_PickOne)features["JobAnnotationFontSize"]).SelectedOption.OptionName);
                Assert.Equal("ON", ((Feature_PickOne)features["JobAnnotationBold"]).SelectedOption.OptionName);
            }
        }
    }
}
