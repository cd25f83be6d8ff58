/*
 * Fills dspConstInfoList with a fixed table of ConstInfo records. Each record ties the settings in
 * FeatureGroup1 to the settings in FeatureGroup2 under a RestrictionID, and every record here uses
 * CONSTPATTERN.B with a ConstState of either Invalid or NotSelectable. The method has no
 * branching; it builds each object with initializers and appends it, so the list follows the order
 * of the Add calls rather than the order of RestrictionID. Config: names are the ones tagged
 * QueuePropertyBag and VP_ names the ones tagged DriverPropertyBag; other settings leave
 * FeatureDataType unset. Several RestrictionIDs appear on more than one record, so an ID alone
 * does not identify a single record.
 */
using System.Collections.Generic;


namespace PrinterExtensionLibrary.AdditionalHelper
{
    public partial class ConstInfoMgr
    {
        /// <summary>
        /// Takes no input, returns nothing and touches no state except dspConstInfoList, which must
        /// exist before the first Add runs or that call throws. Nothing here clears or checks the
        /// list first, so each call performs every Add again. Options are plain string literals, so
        /// boolean and numeric values appear as text such as "false", "1" or "16".
        /// </summary>
        private void addDspConstInfo()
        {
            // Entry 0065 ties the queue property bag value Inch of Config:RegionalPaperSetting to
            // two paper-size features that both list JISB4 and JapanHagakiPostcard, with state
            // Invalid. Entry 0143 near the end of the method uses the same queue setting with Inch
            // and Mm against a different set of sizes.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0065",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Features without a Config: or VP_ prefix leave FeatureDataType at
                            // the FeatureSettings default, so adding a queue-bag setting means
                            // setting FeatureDataType explicitly, as here.
                            FeatureName = "Config:RegionalPaperSetting",
                            Options = new List<string> { "Inch" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // PageMediaSize and JobOutputPaperSize carry identical option lists in
                            // this entry, and entries 0143, 0144 and 0145 use the same paired
                            // layout; edit the two lists together if they are to stay equal.
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "JISB4", "JapanHagakiPostcard" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "JISB4", "JapanHagakiPostcard" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0074 names PageMediaSize in both groups with the single option
            // CustomMediaSize; the groups differ only in SettingType, OptionNegation in
            // FeatureGroup1 and an explicit None in FeatureGroup2. It is the only entry in this
            // method that writes SettingType None explicitly. State Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0074",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // OptionNegation here is the same flag used on the keys of 0012, 0009,
                            // 0005 and both 0015 entries; key settings without it leave
                            // SettingType at its default.
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "CustomMediaSize" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // With None set explicitly, this FeatureGroup2 setting names the same
                            // option as FeatureGroup1 without the negation flag, so SettingType is
                            // the only difference between the two groups.
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "CustomMediaSize" },
                            SettingType = FEATURESETTINGTYPE.None
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0076 keys on the driver property bag value VP_ColorDevice and names
            // PageOutputColor without options, with state Invalid. The option is written as the
            // string "false" while PropDataType marks the value as Bool.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0076",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // VP_ColorDevice and the two VP_TwoSideType settings are the only
                            // settings here with PropDataType Bool, and all of them use the option
                            // string "false".
                            FeatureName = "VP_ColorDevice",
                            Options = new List<string> { "false" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag,
                            PropDataType = PropertyBagHelper.DATATYPE.Bool
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // FeatureGroup2 settings that give only a FeatureName, like this one,
                            // set no Options, SettingType or FeatureDataType, so those keep the
                            // FeatureSettings defaults.
                            FeatureName = "PageOutputColor"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0060 pairs Config:PunchUnit set to OFF in the queue property bag with
            // JobHolePunch, state Invalid; entry 0059 below has the same shape for the staple
            // unit.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0060",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Each Config: setting in this method keys on a single queue value,
                            // except Config:RegionalPaperSetting in 0143, which lists Inch and Mm
                            // together.
                            FeatureName = "Config:PunchUnit",
                            Options = new List<string> { "OFF" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobHolePunch"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0059 pairs Config:StapleUnit OFF with JobStapleAllDocuments, state Invalid.
            // JobStapleAllDocuments also appears in the last 0016 entry under OptionNegation and
            // in the first 0001 and first 0002 entries.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0059",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:StapleUnit",
                            Options = new List<string> { "OFF" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStapleAllDocuments"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0006 is the first NotSelectable record: DocumentInputBin with Tray5 or Manual
            // in FeatureGroup1, and PageMediaType with no options in FeatureGroup2. Its option
            // list holds two values of one feature.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0006",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Tray5 and Manual are not in the 0007 bin list, and Manual appears
                            // again with the roll bins of 0073.
                            FeatureName = "DocumentInputBin",
                            Options = new List<string> { "Tray5", "Manual" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaType"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0007 lists the bins AutoTray and Tray1 through Tray4 against
            // JobBypassPaperType and JobFeedDirection, state NotSelectable. Together with 0006 it
            // splits DocumentInputBin values into two lists with no value in both.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0007",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "DocumentInputBin",
                            Options = new List<string> { "AutoTray", "Tray1", "Tray2", "Tray3", "Tray4" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBypassPaperType"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFeedDirection"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0010 keys on the N-up option "1" and names JobMixedOrientation, state
            // NotSelectable. Entry 0011 below uses the same key with state Invalid, and 0012 uses
            // the same option under OptionNegation.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0010",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The N-up count is given as the string "1"; other entries key this
                            // feature on "2", on "2" and "4", and on "1" and "2", all as text.
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "1" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMixedOrientation"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0011 shares FeatureGroup1 with 0010 but lists JobMultipleUpOrder and
            // JobMultipleUpOutline and is marked Invalid rather than NotSelectable, so two records
            // key on the same N-up value with different states.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0011",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "1" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMultipleUpOrder"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobMultipleUpOutline"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0017 keys on JobBooklet OFF and lists eight booklet-related features in
            // FeatureGroup2, with state Invalid. The opposite value ON is the key of three entries
            // that all reuse RestrictionID 0016.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0017",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBookletBindEdge"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMargin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBookletAutoFit"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMarginsUnit"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMarginWidth"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDivide"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSheetsPerSubsets"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBookletFinishing"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0027 ties JobPosterMode OFF to JobPosterCropMarks, with state Invalid; the
            // poster layouts _2x2, _3x3 and _4x4 are keyed separately in entry 0026.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0027",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosterMode",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosterCropMarks"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0040 keys on JobEdgePosition NoShift and names four features: JobAutoFit,
            // JobUnits and both margin-shift sides, state Invalid. Entry 0005 uses the same option
            // under OptionNegation together with a duplex value.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0040",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobEdgePosition",
                            Options = new List<string> { "NoShift" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAutoFit"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobUnits"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobMarginShiftSide1"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobMarginShiftSide2"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0012 keys on N-up option "1" with SettingType OptionNegation and names the
            // four scaling features, state NotSelectable. The same four-feature block appears in
            // the first 0016 entry and in one 0051 entry, and three of them appear in 0028.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0012",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The option string is the same as in 0010 and 0011; only the
                            // OptionNegation flag separates this key from theirs.
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "1" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFixRatio"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleHorizontal"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleVertical"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // First of three entries with RestrictionID 0016, all keyed on JobBooklet ON and all
            // NotSelectable; each has a different FeatureGroup2, here the four scaling features. A
            // search of this list by RestrictionID alone returns all three.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0016",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFixRatio"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleHorizontal"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleVertical"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0029 keys on JobIndependentScaling ON and names JobAutoFit, state
            // NotSelectable. Entry 0028 keys on the OFF value of the same feature with a different
            // target list and state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0029",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAutoFit"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0024 keys on JobDivide with NoSubsets or AutoSubsets and names
            // JobSheetsPerSubsets, state NotSelectable. Both features also sit in the
            // FeatureGroup2 list of entry 0017.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0024",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobDivide",
                            Options = new List<string> { "NoSubsets", "AutoSubsets" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSheetsPerSubsets"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0028 keys on JobIndependentScaling OFF and names JobFixRatio and both scale
            // axes, which is the four-feature scaling block without JobIndependentScaling itself,
            // with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0028",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobFixRatio"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleHorizontal"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleVertical"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0050 keys on PageNPDLForm OFF and names JobNPDLFormDrawFirst and
            // PageNPDLFormFilePath, state Invalid. The ON value is the key of the four 0051
            // entries that follow.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0050",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLForm",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPDLFormDrawFirst"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLFormFilePath"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // First of four consecutive entries with RestrictionID 0051, each keyed on
            // PageNPDLForm ON with state NotSelectable; they differ only in FeatureGroup2. This
            // one names page size, output paper size, orientation and input bin.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0051",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLForm",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "PageOrientation"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "DocumentInputBin"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0051 entry: the same key, with only JobNUpAllDocumentsContiguously and no
            // options in FeatureGroup2, unlike 0080 and 0139, which list particular N-up values.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0051",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLForm",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Third 0051 entry: the same key with the four-feature scaling block that 0012 and the
            // first 0016 entry also use.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0051",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLForm",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFixRatio"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleHorizontal"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobScaleVertical"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Fourth 0051 entry: the same key with JobPosterMode alone. Merging the four 0051
            // records into one FeatureGroup2 list would change the number of records in
            // dspConstInfoList, and any count or index over it.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0051",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageNPDLForm",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosterMode"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0063 keys on the queue value UserID of Config:SelectAccountingID and names the
            // admin and user account-ID features, state Invalid. Entries 0064 and 0084 key on the
            // AccountID and None values of the same queue setting.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0063",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The three Config:SelectAccountingID entries, 0063, 0064 and 0084,
                            // use the values UserID, AccountID and None, each value once.
                            FeatureName = "Config:SelectAccountingID",
                            Options = new List<string> { "UserID" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0064 keys on SelectAccountingID AccountID and names eight owner-name features,
            // an admin and a user variant of each of four names, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0064",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:SelectAccountingID",
                            Options = new List<string> { "AccountID" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0084 keys on SelectAccountingID None and names ten features: the eight
            // owner-name features of 0064 plus the two account-ID features of 0063, in a different
            // order, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0084",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:SelectAccountingID",
                            Options = new List<string> { "None" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0008 keys on N-up "2" and lists four corner orders for JobMultipleUpOrder,
            // state Invalid. Unlike most FeatureGroup2 settings here, this one carries an Options
            // list.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0008",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "2" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // RightBottom, BottomRight, LeftBottom and BottomLeft appear only in
                            // this entry; 0009 uses the order names RightorBottom and LeftorTop.
                            FeatureName = "JobMultipleUpOrder",
                            Options = new List<string> { "RightBottom", "BottomRight", "LeftBottom", "BottomLeft" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0009 keys on N-up "1" and "2" with SettingType OptionNegation and lists
            // RightorBottom and LeftorTop for JobMultipleUpOrder, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0009",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The option list holds two N-up values under OptionNegation, whereas
                            // 0008 holds "2" without the flag and 0081 holds "1" and "2" without
                            // it.
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "1", "2" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMultipleUpOrder",
                            Options = new List<string> { "RightorBottom", "LeftorTop" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0025 keys on JobCenterMargin OFF and names three of the booklet features also
            // listed in 0017: JobBookletAutoFit, JobCenterMarginsUnit and JobCenterMarginWidth,
            // state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0025",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMargin",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBookletAutoFit"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMarginsUnit"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMarginWidth"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Two consecutive entries share RestrictionID 0037 and the key JobCoverFront OFF; this
            // one names JobPrintCoverFront and the next names JobCoverFrontTray, both with state
            // Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0037",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverFront",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPrintCoverFront"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Second 0037 entry, the same as the first except for its single FeatureGroup2
            // feature.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0037",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverFront",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverFrontTray"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0039 keys on JobCoverBack OFF and names JobCoverBackTray, state Invalid; no
            // print-cover feature for the back appears in this method.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0039",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverBack",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverBackTray"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0038 keys on JobInsertSeparators OFF and names the separator paper tray and
            // the separator locations, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0038",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobInsertSeparators",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSeparatorPaperTray"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSeparatorLocations"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0004 lists five JobFoldingType values, Off, ZTriFold, CTriFold,
            // BiFoldAndSingle and BiFoldAndMultiple, against JobZFoldHalfSheetOrientation, state
            // Invalid. Off and BiFoldAndMultiple also appear, under OptionNegation, in the last
            // 0016 entry.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0004",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobFoldingType",
                            Options = new List<string> { "Off", "ZTriFold", "CTriFold", "BiFoldAndSingle", "BiFoldAndMultiple" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobZFoldHalfSheetOrientation"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0041 keys on JobMarginShift OFF and names the print-position units and both
            // shift directions, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0041",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMarginShift",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPrintPositionUnits"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobLeftRightShift"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobUpDownShift"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0055 keys on JobAccountingSystem None and names sixteen features, the longest
            // FeatureGroup2 here: account mode, account-ID selection, and admin and user variants
            // of seven ID and owner-name features, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0055",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountingSystem",
                            Options = new List<string> { "None" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountMode"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountIDSelection"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Two 0054 entries split the seven admin and user pairs by JobAccountMode: with
            // Administrator as the key this one names the seven _User features, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0054",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Administrator and User are the two JobAccountMode values used as
                            // keys in this method, one for each 0054 entry.
                            FeatureName = "JobAccountMode",
                            Options = new List<string> { "Administrator" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Second 0054 entry: with JobAccountMode User it names the seven matching _Admin
            // features, in the same order as the first, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0054",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountMode",
                            Options = new List<string> { "User" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Three entries share RestrictionID 0053 and key on JobSpecifyJobOwnerName_Admin. With
            // LoginName as the key this one names JobJobOwnerName_Admin, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0053",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // LoginName is the key of two 0053 entries and EnterName the key of
                            // the third; no 0053 entry covers the _User variant.
                            FeatureName = "JobSpecifyJobOwnerName_Admin",
                            Options = new List<string> { "LoginName" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Second 0053 entry: the same LoginName key names JobJobOwnerName_LoginName_Admin with
            // state NotSelectable, the only owner-name record in this method with that state.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0053",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin",
                            Options = new List<string> { "LoginName" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Third 0053 entry: with EnterName the same JobJobOwnerName_LoginName_Admin feature is
            // marked Invalid instead of NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0053",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin",
                            Options = new List<string> { "EnterName" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0056 keys on JobAccountIDSelection UserID_AccountID and names the four
            // billing-ID features, admin and user variants of the ID and its password, state
            // Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0056",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // UserID_AccountID and BillingID are the two JobAccountIDSelection
                            // values keyed here; the feature itself is a FeatureGroup2 target in
                            // 0055 and 0079.
                            FeatureName = "JobAccountIDSelection",
                            Options = new List<string> { "UserID_AccountID" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingID_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBillingIDPassword_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0057 keys on JobAccountIDSelection BillingID and names the same ten owner-name
            // and account-ID features that 0084 lists, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0057",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountIDSelection",
                            Options = new List<string> { "BillingID" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSpecifyJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_LoginName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerName_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobJobOwnerNamePassword_User"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_Admin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountID_User"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0044 keys on JobWatermark NO and names thirteen watermark features, covering
            // the first-page and position settings, the text styling block and the bitmap file
            // path and scale, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0044",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Other JobWatermark keys follow: six preset names in 0045 and 0046,
                            // Text in 0047 and Bitmap in 0048.
                            FeatureName = "JobWatermark",
                            Options = new List<string> { "NO" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobFirstPageOnly"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosition"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkFont"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkSize"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBold"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkItalic"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkColor"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkDensity"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBorder"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkAngle"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobChooseFilePath"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBitmapScale"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entries 0045 and 0046 share a FeatureGroup1 of six preset watermark names. This one
            // names the bitmap features JobChooseFilePath and JobBitmapScale, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0045",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The six names are listed identically here and in 0046; keep the two
                            // lists equal when either changes.
                            FeatureName = "JobWatermark",
                            Options = new List<string> { "Confidential", "Circulate", "Reference", "Urgent", "CopyProhibited", "HandleWithCare" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobChooseFilePath"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBitmapScale"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0046 uses the same six preset names against the nine text styling features,
            // from JobWatermarkText to JobWatermarkAngle, with state NotSelectable rather than
            // Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0046",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermark",
                            Options = new List<string> { "Confidential", "Circulate", "Reference", "Urgent", "CopyProhibited", "HandleWithCare" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkFont"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkSize"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBold"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkItalic"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkColor"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkDensity"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBorder"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkAngle"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0047 keys on JobWatermark Text and names the two bitmap features, the same
            // pair as 0045, with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0047",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermark",
                            Options = new List<string> { "Text" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobChooseFilePath"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBitmapScale"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0048 keys on JobWatermark Bitmap and names the nine text styling features, the
            // same list as 0046 but with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0048",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermark",
                            Options = new List<string> { "Bitmap" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkFont"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkSize"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBold"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkItalic"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkColor"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkDensity"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkBorder"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobWatermarkAngle"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0058 keys on JobEndJobEmail OFF and names JobEmailAddress, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0058",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobEndJobEmail",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobEmailAddress"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0005 is the first here whose FeatureGroup1 holds two settings:
            // JobDuplexAllDocumentsContiguously OneSided and JobEdgePosition NoShift under
            // OptionNegation. It names JobMarginShiftSide2, which is also in the 0040 list, with
            // state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0005",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The first key setting is plain and the second is under
                            // OptionNegation, so a single record here carries both kinds of key
                            // setting.
                            FeatureName = "JobDuplexAllDocumentsContiguously",
                            Options = new List<string> { "OneSided" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobEdgePosition",
                            Options = new List<string> { "NoShift" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMarginShiftSide2"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0031 keys on JobType SecurePrint or DelayedPrint and names JobBannerSheet,
            // state NotSelectable. Entries 0030 through 0034 each key on a single JobType value
            // instead.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0031",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // JobType values keyed in this method are SecurePrint, DelayedPrint,
                            // NormalPrint and SamplePrint; this is the only entry that lists two
                            // of them.
                            FeatureName = "JobType",
                            Options = new List<string> { "SecurePrint", "DelayedPrint" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBannerSheet"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0030 keys on JobType NormalPrint and names six features: secure-print user ID
            // and passcode, delayed-print hour and minutes, and retrieve document type and name,
            // with state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0030",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobType",
                            Options = new List<string> { "NormalPrint" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSecurePrintUserID"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSecurePrintPasscode"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintHour"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintMinutes"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobRetrieveDocType"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobRetrieveDocName"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0032 keys on JobType SecurePrint and names the two delayed-print time
            // features, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0032",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobType",
                            Options = new List<string> { "SecurePrint" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintHour"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintMinutes"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0033 keys on JobType SamplePrint and names the secure-print passcode and the
            // two delayed-print time features; JobSecurePrintUserID is not in its list. State
            // Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0033",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobType",
                            Options = new List<string> { "SamplePrint" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSecurePrintPasscode"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintHour"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobDelayedPrintMinutes"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0034 keys on JobType DelayedPrint and names the secure-print user ID and
            // passcode, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0034",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobType",
                            Options = new List<string> { "DelayedPrint" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSecurePrintUserID"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobSecurePrintPasscode"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0035 keys on JobRetrieveDocType Auto and names JobRetrieveDocName, state
            // Invalid; both features are also in the 0030 list.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0035",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobRetrieveDocType",
                            Options = new List<string> { "Auto" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobRetrieveDocName"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0068 keys on the queue value ON of Config:LimitColorMode and names
            // JobOutputRecognition, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0068",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:LimitColorMode",
                            Options = new List<string> { "ON" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputRecognition"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0026 keys on the three poster layouts _2x2, _3x3 and _4x4 and names
            // JobSubstituteTray, state NotSelectable; 0027 keys on poster mode OFF.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0026",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosterMode",
                            Options = new List<string> { "_2x2", "_3x3", "_4x4" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSubstituteTray"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0016 entry: JobBooklet ON against JobSubstituteTray alone, state
            // NotSelectable. JobSubstituteTray is also the target of 0026 and 0073.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0016",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSubstituteTray"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0015 keys on PageOutputColor Monochrome under OptionNegation and names
            // JobPrintAsGray, state NotSelectable. A second 0015 entry later in the method uses
            // the same key for JobAllColorsToBlack.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0015",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The negated Monochrome key is the whole FeatureGroup1 of both 0015
                            // entries; they differ only in their single FeatureGroup2 feature.
                            FeatureName = "PageOutputColor",
                            Options = new List<string> { "Monochrome" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobPrintAsGray"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Third 0016 entry: JobBooklet ON against eleven features, state NotSelectable. Seven
            // are bare feature names and four carry options, two of those under OptionNegation, so
            // this FeatureGroup2 mixes bare names with option lists.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0016",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // JobDuplexAllDocumentsContiguously heads this list; the same feature
                            // is the whole FeatureGroup2 of the second 0001 and second 0002
                            // entries.
                            FeatureName = "JobDuplexAllDocumentsContiguously"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverBack"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobInsertSeparators"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobMarginShift"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobHolePunch"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobEdgePosition"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "16", "32" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFoldingType",
                            Options = new List<string> { "Off", "BiFoldAndMultiple" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStapleAllDocuments",
                            Options = new List<string> { "None", "SaddleStitch" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobPosterMode"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "SameAsPaperSize" }
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0001 keys on two settings together, PageMediaSize JapanHagakiPostcard and
            // JobOutputPaperSize SameAsPaperSize, and names ten features, state NotSelectable.
            // Entry 0002 repeats the same ten-item FeatureGroup2 with a different key.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0001",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Both key settings of this entry reappear, with VP_TwoSideType added,
                            // as the key of the next 0001 entry.
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "JapanHagakiPostcard" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "SameAsPaperSize" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // In this list only JobBypassPaperType carries options, Plain and
                            // Custom1 through Custom5; the other nine features are bare names.
                            FeatureName = "DocumentInputBin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBypassPaperType",
                            Options = new List<string> { "Plain", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStapleAllDocuments"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobHolePunch"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFoldingType"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMargin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverFront"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverBack"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobInsertSeparators"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0001 entry: it adds the driver value VP_TwoSideType "false" as a third
            // FeatureGroup1 setting and names only JobDuplexAllDocumentsContiguously, state
            // NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0001",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "JapanHagakiPostcard" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "SameAsPaperSize" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "VP_TwoSideType",
                            Options = new List<string> { "false" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag,
                            PropDataType = PropertyBagHelper.DATATYPE.Bool
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobDuplexAllDocumentsContiguously"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0002 keys on JobOutputPaperSize JapanHagakiPostcard alone and names the same
            // ten features, in the same order, as the first 0001 entry, state NotSelectable; edit
            // both lists together if they are to stay identical.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0002",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "JapanHagakiPostcard" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "DocumentInputBin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBypassPaperType",
                            Options = new List<string> { "Plain", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStapleAllDocuments"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobHolePunch"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobFoldingType"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCenterMargin"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobBooklet"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverFront"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobCoverBack"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobInsertSeparators"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0002 entry pairs VP_TwoSideType "false" with JobOutputPaperSize
            // JapanHagakiPostcard and names JobDuplexAllDocumentsContiguously, state
            // NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0002",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // The driver setting is listed before JobOutputPaperSize here, whereas
                            // the second 0001 entry lists VP_TwoSideType last.
                            FeatureName = "VP_TwoSideType",
                            Options = new List<string> { "false" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag,
                            PropDataType = PropertyBagHelper.DATATYPE.Bool
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "JapanHagakiPostcard" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobDuplexAllDocumentsContiguously"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0061 keys on the queue value OFF of Config:BookletTray and names
            // JobBookletFinishing, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0061",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:BookletTray",
                            Options = new List<string> { "OFF" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobBookletFinishing"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0069 keys on Config:SupportJobType NO and names JobType itself, state Invalid;
            // JobType is the key of entries 0030 through 0034 and 0031.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0069",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:SupportJobType",
                            Options = new List<string> { "NO" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobType"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0062 lists both Config:BookletTray and Config:TriFoldOutputTray in
            // FeatureGroup1, each with OFF, and names JobFoldingType, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0062",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // This entry and 0061 both key on Config:BookletTray OFF; this one
                            // adds Config:TriFoldOutputTray OFF as a second queue setting.
                            FeatureName = "Config:BookletTray",
                            Options = new List<string> { "OFF" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "Config:TriFoldOutputTray",
                            Options = new List<string> { "OFF" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobFoldingType"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0043 keys on PageOutputQuality HighQuality or HighResolution and names
            // JobImageEnhancement, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0043",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageOutputQuality",
                            Options = new List<string> { "HighQuality", "HighResolution" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobImageEnhancement"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0015 entry: the same negated Monochrome key as the first, naming
            // JobAllColorsToBlack, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0015",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageOutputColor",
                            Options = new List<string> { "Monochrome" },
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAllColorsToBlack"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0077 keys on the driver value ZX of VP_PDL and names JobFixRatio, state
            // Invalid. VP_PDL settings set FeatureDataType DriverPropertyBag but, unlike the VP_
            // boolean settings, set no PropDataType.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0077",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // ZX is the only VP_PDL value other than TIFF6 used as a key in this
                            // method.
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "ZX" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobFixRatio"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0079 keys on VP_PDL TIFF6 alone and names JobAccountIDSelection, state
            // Invalid. TIFF6 is also the VP_PDL value in 0073, 0080, 0081 and 0124.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0079",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "TIFF6" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAccountIDSelection"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0073 combines VP_PDL TIFF6 with seven DocumentInputBin values, five roll
            // names, two of them joined with tray names, plus ManualFeed and Manual, and names
            // JobSubstituteTray, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0073",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "TIFF6" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "DocumentInputBin",
                            Options = new List<string> { "Roll1", "Roll2", "Roll3Tray3", "Roll4Tray4", "Roll5", "ManualFeed", "Manual" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobSubstituteTray"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0080 combines VP_PDL TIFF6 with JobIndependentScaling ON and lists N-up "2"
            // and "4" in FeatureGroup2, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0080",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // VP_PDL TIFF6 as the first key setting is shared by 0073, 0080, 0081
                            // and 0124, each adding a different second setting.
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "TIFF6" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobIndependentScaling",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "2", "4" }
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0081 combines VP_PDL TIFF6 with N-up "1" or "2" and names JobMultipleUpOrder
            // without options, state Invalid; 0008, 0009 and 0011 also target JobMultipleUpOrder.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0081",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // N-up "1" and "2" are listed plainly here, while 0009 keys on the
                            // same two strings under OptionNegation.
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "TIFF6" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "1", "2" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobMultipleUpOrder"
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0114 keys on JobStampFunction UsePrinterSettings or Disabled and names six
            // stamp features, state NotSelectable. Entries 0117 to 0119 repeat 0114 to 0116 for
            // the Stamp2 feature names.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0114",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampFunction",
                            Options = new List<string> { "UsePrinterSettings", "Disabled" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampNumber"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampColor"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampPrintText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampDateFormat"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampDateSymbol"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0115 keys on JobStampPrintText OFF and names JobStampText, state
            // NotSelectable; JobStampText is also in the 0114 list.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0115",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampPrintText",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampText"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0116 keys on JobStampDateFormat with UsePrinterSetting or None and names
            // JobStampDateSymbol, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0116",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampDateFormat",
                            Options = new List<string> { "UsePrinterSetting", "None" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStampDateSymbol"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0117 is the Stamp2 counterpart of 0114, with the same two options and six
            // features under Stamp2 names, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0117",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2Function",
                            Options = new List<string> { "UsePrinterSettings", "Disabled" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2Number"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2Color"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2PrintText"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2Text"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2DateFormat"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2DateSymbol"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0118 mirrors 0115 for Stamp2: JobStamp2PrintText OFF against JobStamp2Text,
            // state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0118",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2PrintText",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2Text"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0119 mirrors 0116 for Stamp2: the same two date format options against
            // JobStamp2DateSymbol, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0119",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2DateFormat",
                            Options = new List<string> { "UsePrinterSetting", "None" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobStamp2DateSymbol"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0120 keys on JobAnnotationWFInputText OFF and names JobAnnotationWFText, state
            // NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0120",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAnnotationWFInputText",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobAnnotationWFText"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entries 0125 to 0132 deal with JobNPrintNum1, JobNPrintNum2 and JobNPrintType. This
            // one keys on JobNPrintNum1 Page_2 or Page_3 and names the N-up feature, state
            // NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0125",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Page_2 and Page_3 are listed together as one option list in every
                            // NPrint entry here, while Page_1 always stands alone.
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0126 keys on six PageMediaSize values, the rotated A3, A4, B4 and B5 names
            // plus NorthAmericaLetter and NorthAmericaLetterRotated, and names all three NPrint
            // features, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0126",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "ISOA3Rotated", "ISOA4Rotated", "JISB4Rotated", "JISB5Rotated", "NorthAmericaLetter", "NorthAmericaLetterRotated" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2"
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintType"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0127 keys on JobNPrintNum1 Page_2 or Page_3 and names JobOutputPaperSize,
            // state NotSelectable; 0128 is the same record for JobNPrintNum2.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0127",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0128 keys on JobNPrintNum2 Page_2 or Page_3 and names JobOutputPaperSize,
            // state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0128",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Four 0129 entries cover the pairings of JobNPrintNum1 and JobNPrintNum2 with Page_1
            // or with Page_2 and Page_3. Here Num1 lists Page_2 and Page_3 and Num2 lists Page_1,
            // naming JobNPrintType, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0129",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_2", "Page_3" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_1" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintType"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0129 pairing: Num1 Page_1 with Num2 Page_2 or Page_3, again naming
            // JobNPrintType without options.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0129",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_1" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintType"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Third 0129 pairing: both counts list Page_2 and Page_3. It is the only 0129 entry
            // whose FeatureGroup2 lists options for JobNPrintType.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0129",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_2", "Page_3" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Type1 and Type2 are the only JobNPrintType options named in this
                            // method.
                            FeatureName = "JobNPrintType",
                            Options = new List<string> { "Type1", "Type2" }
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Fourth 0129 pairing: both counts Page_1, naming JobNPrintType without options. Entry
            // 0130 uses the same two-setting key.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0129",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_1" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_1" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintType"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0130 shares FeatureGroup1 with the last 0129 entry but lists only
            // NPrint_Output for JobOutputPaperSize and is marked Invalid instead of NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0130",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum1",
                            Options = new List<string> { "Page_1" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_1" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "NPrint_Output" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0132 keys on JobNPrintNum2 Page_2 or Page_3 and names the N-up feature, the
            // Num2 counterpart of 0125, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0132",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNPrintNum2",
                            Options = new List<string> { "Page_2", "Page_3" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // The two 0139 entries mirror each other: JobClipping ON is paired with N-up "2" and
            // "4" here, and N-up "2" or "4" is paired with JobClipping in the next entry; both
            // NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0139",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // JobClipping is keyed on ON here and on OFF in 0124, which also lists
                            // VP_PDL TIFF6.
                            FeatureName = "JobClipping",
                            Options = new List<string> { "ON" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "2", "4" }
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Second 0139 entry, with the groups of the first swapped and JobClipping named
            // without options.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0139",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobNUpAllDocumentsContiguously",
                            Options = new List<string> { "2", "4" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobClipping"
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0124 combines VP_PDL TIFF6 with JobClipping OFF and lists only FitToImageSize
            // for JobOutputPaperSize, state NotSelectable.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0124",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "VP_PDL",
                            Options = new List<string> { "TIFF6" },
                            FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobClipping",
                            Options = new List<string> { "OFF" }
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "FitToImageSize" }
                        }
                    },
                ConstState = ConstType.NotSelectable
            });
            // Entry 0143 keys on Config:RegionalPaperSetting Inch or Mm and lists the four _8KAI
            // and _16KAI sizes, with and without the _GCO suffix, for both paper-size features,
            // state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0143",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // Inch also keys entry 0065 on its own; here it shares one option list
                            // with Mm.
                            FeatureName = "Config:RegionalPaperSetting",
                            Options = new List<string> { "Inch", "Mm" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "_8KAI_GCO", "_8KAI", "_16KAI_GCO", "_16KAI" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "_8KAI_GCO", "_8KAI", "_16KAI_GCO", "_16KAI" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entries 0144 and 0145 split those sizes by Config:SwitchPaperSize: with SC this one
            // lists the two sizes without the _GCO suffix, state Invalid.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0144",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            // SC and TC are the two Config:SwitchPaperSize values used, one for
                            // each entry.
                            FeatureName = "Config:SwitchPaperSize",
                            Options = new List<string> { "SC" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "_8KAI", "_16KAI" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "_8KAI", "_16KAI" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
            // Entry 0145 is the TC counterpart and lists the two _GCO sizes, state Invalid;
            // together 0144 and 0145 cover the same four sizes as 0143.
            dspConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0145",
                ConstPattern = CONSTPATTERN.B,
                FeatureGroup1 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "Config:SwitchPaperSize",
                            Options = new List<string> { "TC" },
                            FeatureDataType = FEATUREDATATYPE.QueuePropertyBag
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>()
                    {
                        new FeatureSettings()
                        {
                            FeatureName = "PageMediaSize",
                            Options = new List<string> { "_8KAI_GCO", "_16KAI_GCO" }
                        },
                        new FeatureSettings()
                        {
                            FeatureName = "JobOutputPaperSize",
                            Options = new List<string> { "_8KAI_GCO", "_16KAI_GCO" }
                        }
                    },
                ConstState = ConstType.Invalid
            });
        }
    }
}
