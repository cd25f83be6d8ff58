/*
 * Holds one restriction: its ID, pattern, two feature groups, solution settings and conflict
 * state. isHitFeatureGroup selects a group and scans it for an entry naming the feature whose
 * options decide a hit, with negated entries inverted.
 */
using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class ConstInfo
    {
        /// <summary>
        /// 制約ID
        /// </summary>
        public string RestrictionID { get; set; }
        /// <summary>
        /// 制約IDに対応したIDパターン(システム制約 or 排他制約で、FeatureGroupも異なる)
        /// </summary>
        public CONSTPATTERN ConstPattern { get; set; }
        /// <summary>
        /// 制約に含まれる１個目のフィーチャーグループ
        /// </summary>
        public List<FeatureSettings> FeatureGroup1 { get; set; }
        /// <summary>
        /// 制約に含まれる２個目のフィーチャーグループ
        /// </summary>
        public List<FeatureSettings> FeatureGroup2 { get; set; }
        /// <summary>
        /// 解消手段
        /// </summary>
        public List<FeatureSettings> Solution { get; set; }

        /// <summary>
        /// 抵触/解消状態
        /// </summary>
        public ConstType ConstState { get; set; }

        /// <summary>
        /// フィーチャーグループに所属するフィーチャーの出力形態が、指定フィーチャーのOptionと一致しているか?
        /// </summary>
        /// <param name="GroupNo">1 or 2</param>
        /// <param name="feature">Feature</param>
        /// <param name="option">Option</param>
        public bool isHitFeatureGroup(int GroupNo, string feature, string option)
        {
            List<FeatureSettings> fs;

            // Any GroupNo other than 1, such as 0 or 3, selects FeatureGroup2.
            if (GroupNo == 1)
            {
                fs = FeatureGroup1;
            }
            else
            {
                fs = FeatureGroup2;
            }

            return isHitFeatureCondition(fs, feature, option);
        }

        private bool isHitFeatureCondition(List<FeatureSettings> Group, string feature, string option)
        {
            bool retVal = false;
            foreach (var item in Group)
            {
                // Reset for each entry so a result from an earlier entry does not carry over.
                retVal = false;
                if (item.FeatureName == feature)
                {
                    if (item.Options.Exists(target => target == option))
                    {
                        retVal = true;
                    }

                    // 否定の場合は、反転
                    if (item.SettingType == FEATURESETTINGTYPE.OptionNegation)
                    {
                        // For a negation entry with options {"A"}, option "B" starts false and
                        // flips to true, so the entry hits when the option is absent.
                        retVal = !retVal;
                    }

                    if (retVal)
                    {
                        // The first entry that hits ends the scan; later entries for the same
                        // feature are not checked.
                        return true;
                    }
                }
            }
            // An empty group, or one with no hitting entry for the feature, gives false.
            return false;
        }
    }
}
