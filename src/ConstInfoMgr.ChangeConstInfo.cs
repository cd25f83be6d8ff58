/*
 * Builds the rule table held in changeConstInfoList. Each ConstInfo pairs a RestrictionID and
 * CONSTPATTERN.E with one or two condition lists (FeatureGroup1, FeatureGroup2) and a Solution
 * list of feature/option values. addChangeConstInfo appends every entry in one pass with List.Add,
 * so the list keeps them in the order written here, and calling the method again appends the whole
 * set a second time. The rules cover paper sizes and units tied to regional flags, N-up and
 * booklet combinations, watermark presets, postcard output and the NPrint page counts. Solution
 * values picked by Utilities.IsMetricLocal or IsMetricMeasurementSystem are fixed when each entry
 * is built, so later changes to those flags leave entries already in the list unchanged.
 */
using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{    
    public partial class ConstInfoMgr
    {
       
        /// <summary>
        /// Fills changeConstInfoList by appending one ConstInfo per region block. Nothing here
        /// creates or clears the list, so it must be non-null before the call, since Add on null
        /// throws NullReferenceException. Entries already in it stay ahead of these. No duplicate
        /// check is made. Several RestrictionIDs (0003, 0052, 0071, 0078 and 0108 to 0111) appear
        /// in more than one entry, and each entry is a separate object with its own lists.
        /// </summary>
        private void addChangeConstInfo()
        {



            #region restriction0066 //restriction start 1
            // Rule 0066 has three conditions across two groups. FeatureGroup1 holds the
            // Utilities.DocProp / CONDITION_OPEN setting tagged SpecialTarget. FeatureGroup2 holds
            // a queue property bag value plus a page media size. The same DocProp trigger heads
            // six entries in this method: 0066, 0067, the three 0071 entries and 0072.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0066",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // FeatureDataType is set to SpecialTarget only on these DocProp
                            // settings. Settings that omit FeatureDataType keep whatever default
                            // FeatureSettings gives that property.
                            FeatureName = Utilities.DocProp,
                            Options = new List<string>{Utilities.CONDITION_OPEN},
                            FeatureDataType = FEATUREDATATYPE.SpecialTarget
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // Named by the literal string "Config:RegionalPaperSetting" instead of a
                        // Utilities constant, and tagged QueuePropertyBag. Rule 0067 repeats the
                        // same name and the same "Inch" value, so a rename has to be made in both
                        // entries.
                        FeatureName = "Config:RegionalPaperSetting",
                        Options = new List<string>{"Inch"},
                        FeatureDataType = FEATUREDATATYPE.QueuePropertyBag,
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.PageMediaSize,
                        Options = new List<string>{ "JISB4", "JapanHagakiPostcard" },
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The replacement size is chosen when this initializer runs. With
                        // Utilities.IsMetricLocal true the list holds "ISOA4", otherwise
                        // "NorthAmericaLetter". Neither choice is one of the two sizes listed in
                        // FeatureGroup2, JISB4 and JapanHagakiPostcard.
                        FeatureName = Utilities.PageMediaSize,
                        Options = new List<string>{ Utilities.IsMetricLocal ? "ISOA4" : "NorthAmericaLetter" }
                    }
                }
            });
            #endregion //restriction end 1

            #region restriction0067 //restriction start 2
            // Rule 0067 copies 0066's conditions but tests Utilities.JobOutputPaperSize instead of
            // PageMediaSize, and its Solution names that same output-size feature.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0067",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // Same DocProp trigger as 0066. Each entry builds its own
                            // FeatureSettings and List instances, so editing this condition leaves
                            // the one in 0066 untouched.
                            FeatureName = Utilities.DocProp,
                            Options = new List<string>{Utilities.CONDITION_OPEN},
                            FeatureDataType = FEATUREDATATYPE.SpecialTarget
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = "Config:RegionalPaperSetting",
                        Options = new List<string>{"Inch"},
                        FeatureDataType = FEATUREDATATYPE.QueuePropertyBag,
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobOutputPaperSize,
                        Options = new List<string>{ "JISB4", "JapanHagakiPostcard" },
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Unlike 0066, the replacement does not depend on a locale flag: it is the
                        // fixed literal "SameAsPaperSize". Rule 0019 names its SameAsPaperSize
                        // option through Utilities.JobOutputPaperSize_SameAsPaperSize instead. The
                        // two spellings must stay equal for both rules to refer to one option.
                        FeatureName = Utilities.JobOutputPaperSize,
                        Options = new List<string>{ "SameAsPaperSize" }
                    }
                }
            });
            #endregion //restriction end 2

            #region restriction0071 //restriction start 3
            // The three 0071 entries share the RestrictionID, the DocProp trigger and
            // FeatureGroup2 = null. Each changes one unit feature (JobUnits, JobCenterMarginsUnit,
            // JobPrintPositionUnits) to the same MM-or-INCH choice.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0071",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.DocProp,
                            Options = new List<string>{Utilities.CONDITION_OPEN},
                            FeatureDataType = FEATUREDATATYPE.SpecialTarget
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The choice follows Utilities.IsMetricMeasurementSystem, a different flag
                        // from the IsMetricLocal used by 0066 and 0019. Units and the fallback
                        // paper size can therefore disagree when the two flags do. Example:
                        // IsMetricMeasurementSystem true stores "MM", false stores "INCH".
                        FeatureName = Utilities.JobUnits,
                        Options = new List<string>{ Utilities.IsMetricMeasurementSystem ? "MM" : "INCH" }
                    }
                }
            });
            #endregion //restriction end 3

            #region restriction0071 //restriction start 4
            // Second 0071 entry. Only the Solution feature differs from the first.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0071",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.DocProp,
                            Options = new List<string>{Utilities.CONDITION_OPEN},
                            FeatureDataType = FEATUREDATATYPE.SpecialTarget
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Each 0071 entry evaluates IsMetricMeasurementSystem separately as it is
                        // built. The option text here must stay in step with the JobUnits and
                        // JobPrintPositionUnits entries, which use the same "MM" and "INCH"
                        // literals.
                        FeatureName = Utilities.JobCenterMarginsUnit,
                        Options = new List<string>{ Utilities.IsMetricMeasurementSystem ? "MM" : "INCH" }
                    }
                }
            });
            #endregion //restriction end 4

            #region restriction0071 //restriction start 5
            // Third 0071 entry, for print position units. Its trigger and option choice are the
            // same as in the two above.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0071",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.DocProp,
                            Options = new List<string>{Utilities.CONDITION_OPEN},
                            FeatureDataType = FEATUREDATATYPE.SpecialTarget
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobPrintPositionUnits,
                        Options = new List<string>{ Utilities.IsMetricMeasurementSystem ? "MM" : "INCH" }
                    }
                }
            });
            #endregion //restriction end 5


            #region restriction0052 //restriction start 6
            // The three 0052 entries share the trigger Utilities.PageNPDLForm set to Utilities.ON
            // and have no second group. Each names one feature in its Solution.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0052",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.PageNPDLForm,
                            Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The N-up value is the literal "1" here. Rules 0020, 0112 and 0113 use
                        // Utilities.JobNUpAllDocumentsContiguously_1 for the same feature, so both
                        // forms appear in this method.
                        FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                        Options = new List<string>{ "1" }
                    }
                }
            });
            #endregion //restriction end 6

            #region restriction0052 //restriction start 7
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0052",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.PageNPDLForm,
                            Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Uses the generic Utilities.OFF rather than a feature-specific constant.
                        FeatureName = Utilities.JobIndependentScaling,
                        Options = new List<string>{ Utilities.OFF }
                    }
                }
            });
            #endregion //restriction end 7

            #region restriction0052 //restriction start 8
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0052",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.PageNPDLForm,
                            Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Poster mode gets Utilities.OFF here but Utilities.JobPosterMode_OFF in
                        // rule 0021, two different constants for the same feature.
                        FeatureName = Utilities.JobPosterMode,
                        Options = new List<string>{ Utilities.OFF }
                    }
                }
            });
            #endregion //restriction end 8

            #region restriction0013 //restriction start 13
            // Rule 0013 links N-up to the ordering feature. The N-up setting carries SettingType
            // OptionNegation over the values "1" and "2". FeatureGroup2 lists the two literal
            // orders "RightorBottom" and "LeftorTop".
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0013",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // OptionNegation is the only SettingType value set anywhere in this
                            // method. It appears here and on the staple setting of rule 0023;
                            // every other setting leaves SettingType unset.
                            FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                            Options = new List<string>{"1", "2"},
                            SettingType = FEATURESETTINGTYPE.OptionNegation
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // These two orders are string literals, whereas rule 0014 tests ordering
                        // values given by Utilities constants.
                        FeatureName = Utilities.JobMultipleUpOrder,
                        Options = new List<string>{"RightorBottom", "LeftorTop"}
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The replacement is a Utilities constant, not one of the literals in
                        // FeatureGroup2. This entry therefore names a value from the constant
                        // family that rule 0014 lists.
                        FeatureName = Utilities.JobMultipleUpOrder,
                          Options = new List<string>{ Utilities.JobMultipleUpOrder_RightBottom }
                    }
                }
            });
            #endregion //restriction end 13

            #region restriction0014 //restriction start 14
            // Rule 0014 pairs N-up "2" with four ordering constants in FeatureGroup2, and names
            // the literal "RightorBottom" in its Solution.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0014",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // Here "2" is a plain match with no SettingType. This entry and 0013
                            // both mention "2" but tag it differently.
                            FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                            Options = new List<string>{"2"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // The four constants listed (RightBottom, BottomRight, LeftBottom,
                        // BottomLeft) include JobMultipleUpOrder_RightBottom, the value 0013's
                        // Solution names. The value one entry writes is thus among those the other
                        // tests.
                        FeatureName = Utilities.JobMultipleUpOrder,
                        Options = new List<string> {
                                                Utilities.JobMultipleUpOrder_RightBottom,
                                                Utilities.JobMultipleUpOrder_BottomRight,
                                                Utilities.JobMultipleUpOrder_LeftBottom,
                                                Utilities.JobMultipleUpOrder_BottomLeft,
                                            }
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Literal, and the same text as the first order listed in 0013's
                        // FeatureGroup2.
                        FeatureName = Utilities.JobMultipleUpOrder,
                          Options = new List<string>{ "RightorBottom" }
                    }
                }
            });
            #endregion //restriction end 14

            #region restriction0078 //restriction start 18
            // The six 0078 entries each key on one watermark text in Utilities.JobWatermark and
            // give a full style preset in Solution. Every one sets italic off and color red.
            // Position, size, bold, density and border vary between them.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            // The Confidential preset is the only 0078 entry with no
                            // JobWatermarkSize setting. Its Solution has six items, the other five
                            // have seven, and it is the only one using the circle border.
                            FeatureName = Utilities.JobWatermark,
                            Options = new List<string>{"Confidential"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_Middle}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{ Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_Circle}}
                }
            });
            #endregion //restriction end 18

            #region restriction0078 //restriction start 19
            // Circulate, Reference and Urgent carry identical Solution lists: RightTop, Size_54,
            // bold on, italic off, red, density off, square border. The three blocks must be
            // edited together to keep them identical.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"Circulate"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_RightTop}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkSize, Options=new List<string>{"Size_54"}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_Square}}
                }
            });
            #endregion //restriction end 19

            #region restriction0078 //restriction start 20
            // Same preset as Circulate, keyed on "Reference".
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"Reference"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_RightTop}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkSize, Options=new List<string>{"Size_54"}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_Square}}
                }
            });
            #endregion //restriction end 20

            #region restriction0078 //restriction start 21
            // Same preset again, keyed on "Urgent".
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"Urgent"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_RightTop}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkSize, Options=new List<string>{"Size_54"}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_Square}}
                }
            });
            #endregion //restriction end 21

            #region restriction0078 //restriction start 22
            // CopyProhibited and HandleWithCare both use the middle position, bold off, density on
            // and no border. They differ only in size: Size_114 here, Size_88 in the next entry.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"CopyProhibited"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_Middle}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkSize, Options=new List<string>{"Size_114"}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_NoBorder}}
                }
            });
            #endregion //restriction end 22

            #region restriction0078 //restriction start 23
            // HandleWithCare preset; see the CopyProhibited entry above for what the two share.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0078",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                        FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"HandleWithCare"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings>() {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_Middle}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkSize, Options=new List<string>{"Size_88"}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBold, Options=new List<string>{Utilities.JobWatermarkBold_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkItalic, Options=new List<string>{Utilities.JobWatermarkItalic_OFF}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkColor, Options=new List<string>{Utilities.JobWatermarkColor_Red}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkDensity, Options=new List<string>{Utilities.JobWatermarkDensity_ON}},
                    new FeatureSettings{FeatureName = Utilities.JobWatermarkBorder, Options=new List<string>{Utilities.JobWatermarkBorder_NoBorder}}
                }
            });
            #endregion //restriction end 23

            #region restriction0049 //restriction start 24
            // Rule 0049 covers the watermark "Text", and its Solution names only the position, set
            // to middle.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0049",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                        {
                            // "Text" is a literal, as are all the watermark names keyed in this
                            // method; none comes from a Utilities constant.
                            FeatureName = Utilities.JobWatermark,
                      Options = new List<string>{"Text"}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings{FeatureName = Utilities.JobPosition, Options=new List<string>{Utilities.JobPosition_Middle}}
                }
            });
            #endregion //restriction end 24

            #region restriction0072 //restriction start 25
            // Rule 0072 pairs the DocProp trigger with the queue property bag value
            // "Config:LimitColorMode" = Utilities.ON, and names Monochrome for PageOutputColor.
            // Like the regional setting in 0066, the property name is a literal tagged
            // QueuePropertyBag.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0072",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                    new FeatureSettings
                    {
                        FeatureName = Utilities.DocProp,
                      Options = new List<string>{Utilities.CONDITION_OPEN},
                      FeatureDataType = FEATUREDATATYPE.SpecialTarget
                    }
                },
                FeatureGroup2 = new List<FeatureSettings>
                {
                    new FeatureSettings{FeatureName = "Config:LimitColorMode", Options=new List<string>{Utilities.ON}, FeatureDataType=FEATUREDATATYPE.QueuePropertyBag}
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings{FeatureName = Utilities.PageOutputColor, Options=new List<string>{ "Monochrome"}}
                }
            });
            #endregion //restriction end 25

            #region restriction0018 // start 27
            // Rules 0018 to 0023 all start from Utilities.JobBooklet = Utilities.ON in
            // FeatureGroup1. Rule 0018 lists one-sided and short-edge duplex as its second
            // condition and names long-edge duplex in its Solution.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0018",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // The two values listed here and the Solution value are the three duplex
                        // constants used in this method, so every duplex value it names except
                        // long-edge appears in this condition.
                        FeatureName = Utilities.JobDuplexAllDocumentsContiguously,
                      Options =
                          new List<string>{Utilities.JobDuplexAllDocumentsContiguously_OneSided,Utilities.JobDuplexAllDocumentsContiguously_TwoSidedShortEdge},

                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobDuplexAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobDuplexAllDocumentsContiguously_TwoSidedLongEdge}
                    }
                }
            });
            #endregion //restriction end 27

            #region restriction0019 // start 28
            // Rule 0019 pairs booklet on and output size SameAsPaperSize with a concrete output
            // size chosen by IsMetricLocal.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0019",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // SameAsPaperSize is the condition here, and it is the same constant that
                        // rule 0123 names in its Solution.
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_SameAsPaperSize},
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Example: where Utilities.IsMetricLocal is true the entry stores
                        // JobOutputPaperSize_ISOA4, otherwise
                        // JobOutputPaperSize_NorthAmericaLetter. Unlike 0066, both choices come
                        // from Utilities constants rather than literals.
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.IsMetricLocal ? Utilities.JobOutputPaperSize_ISOA4 : Utilities.JobOutputPaperSize_NorthAmericaLetter}
                    }
                }
            });
            #endregion //restriction end 28

            #region restriction0020 // start 29
            // Rule 0020 pairs booklet on with 16-up or 32-up and names 1-up.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0020",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // JobNUpAllDocumentsContiguously_16 and _32 are the only N-up options
                        // listed under a booklet condition in this method.
                        FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobNUpAllDocumentsContiguously_16, Utilities.JobNUpAllDocumentsContiguously_32},
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobNUpAllDocumentsContiguously_1}
                    }
                }
            });
            #endregion //restriction end 29

            #region restriction0021 // start 30
            // Rule 0021 has no second group, so booklet on is its whole condition. Its Solution
            // names six features: back cover, separators, margin shift, hole punch, edge position
            // and poster mode.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0021",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // Each Solution item is its own FeatureSettings object with a one-value
                        // list. The trailing comma inside the poster mode list at the end is
                        // allowed by C# collection initializers and adds no element.
                        FeatureName = Utilities.JobCoverBack,
                      Options = new List<string>{Utilities.JobCoverBack_OFF}
                    },
                     new FeatureSettings {
                        FeatureName = Utilities.JobInsertSeparators,
                      Options = new List<string>{Utilities.JobInsertSeparators_OFF}
                    },
                    new FeatureSettings {
                        FeatureName =Utilities.JobMarginShift,
                      Options = new List<string>{Utilities.JobMarginShift_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobHolePunch,
                      Options = new List<string>{Utilities.JobHolePunch_None}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobEdgePosition,
                      Options = new List<string>{Utilities.JobEdgePosition_NoShift}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobPosterMode,
                      Options = new List<string>{Utilities.JobPosterMode_OFF,}
                    }
                }
            });
            #endregion //restriction end //30

            #region restriction0022 // start 31
            // Rule 0022 pairs booklet on with any of the four JobFoldingType constants listed, and
            // names folding "Off".
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0022",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                      FeatureName = Utilities.JobFoldingType,
                      Options =
                          new List<string>{Utilities.JobFoldingType_ZTriFoldAndHalfSheet,Utilities.JobFoldingType_ZTriFold,Utilities.JobFoldingType_CTriFold,Utilities.JobFoldingType_BiFoldAndSingle,}
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The folding value is the literal "Off" in mixed case, also used by the
                        // 0003 solutions. Most other feature resets in this method go through a
                        // Utilities constant instead.
                        FeatureName = Utilities.JobFoldingType,
                      Options = new List<string>{"Off"}
                    }
                }
            });
            #endregion //restriction end //31

            #region restriction0023 // start 32
            // Rule 0023 tags its staple condition OptionNegation over None and SaddleStitch, and
            // names JobStapleAllDocuments_None in its Solution.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0023",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.ON}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobStapleAllDocuments,
                      Options =
                          new List<string>{
                                Utilities.JobStapleAllDocuments_None,
                                Utilities.JobStapleAllDocuments_SaddleStitch
                          },
                      SettingType = FEATURESETTINGTYPE.OptionNegation

                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        // The replacement None is also one of the two values listed in the
                        // OptionNegation condition above.
                        FeatureName = Utilities.JobStapleAllDocuments,
                      Options = new List<string>{Utilities.JobStapleAllDocuments_None}
                    }
                }
            });
            #endregion //restriction end //32

            #region restriction0003 // start 34
            // First of four 0003 entries. Postcard output size alone, with FeatureGroup2 null, is
            // paired with eleven Solution settings. These are three input bins, then staple, hole
            // punch, folding, center margin, booklet, front cover, back cover and separators, each
            // set to a none or off value.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0003",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                                // JobOutputPaperSize at JapanHagakiPostcard also heads the next
                                // 0003 entry and rule 0036.
                                FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings
                    {
                        // DocumentInputBin appears three times in a row, each as its own
                        // FeatureSettings with one option (Manual, Tray5, ManualFeed), rather than
                        // once with three options. The center margin item further down is named by
                        // the literal "JobCenterMargin", as it is in the two later large 0003
                        // solutions.
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Manual}
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Tray5}
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_ManualFeed}
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobStapleAllDocuments,
                      Options = new List<string>{Utilities.JobStapleAllDocuments_None},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobHolePunch,
                      Options = new List<string>{Utilities.JobHolePunch_None},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobFoldingType,
                      Options = new List<string>{"Off"},
                    },
                    new FeatureSettings
                    {
                        FeatureName = "JobCenterMargin",
                      Options = new List<string>{Utilities.JobCenterMarginsType_OFF},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.JobBooklet_OFF},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobCoverFront,
                      Options = new List<string>{Utilities.JobCoverFront_OFF},
                    },
                    new FeatureSettings
                    {
                      FeatureName = Utilities.JobCoverBack,
                      Options = new List<string>{Utilities.JobCoverBack_OFF},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobInsertSeparators,
                      Options = new List<string>{Utilities.JobInsertSeparators_OFF}
                    },
                }
            });
            #endregion //restriction end 34


            #region restriction0003 // start 35
            // Second 0003 entry: postcard output plus VP_TwoSideType read from the driver property
            // bag, naming one-sided duplex.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0003",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings {
                        // The only setting in this method with PropDataType, set to
                        // PropertyBagHelper.DATATYPE.Bool. Its option is still stored as the
                        // string "false", with the Bool tag alongside it.
                        FeatureName = Utilities.VP_TwoSideType,
                      Options = new List<string>{"false"},
                      FeatureDataType = FEATUREDATATYPE.DriverPropertyBag,
                      PropDataType = PropertyBagHelper.DATATYPE.Bool
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings
                    {
                        // One-sided duplex is the single item here. The two later 0003 entries
                        // include it among their twelve.
                        FeatureName = Utilities.JobDuplexAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobDuplexAllDocumentsContiguously_OneSided}
                    },
                }
            });
            #endregion //restriction end 35


            #region restriction0036 // start 36
            // Rule 0036 keys on postcard output with a bypass paper type of Plain or Custom1 to
            // Custom5, and names HeavyWeight. Rule 0004 names the same replacement from a page
            // media size condition.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0036",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                                FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // The feature constant is spelled JobBypassPaperType while the option
                        // constants are spelled JobByPassPaperType_..., two distinct identifiers
                        // to keep apart when editing.
                        FeatureName = Utilities.JobBypassPaperType,
                      Options = new List<string>{Utilities.JobByPassPaperType_Plain,Utilities.JobByPassPaperType_Custom1,Utilities.JobByPassPaperType_Custom2,Utilities.JobByPassPaperType_Custom3,Utilities.JobByPassPaperType_Custom4,Utilities.JobByPassPaperType_Custom5}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobBypassPaperType,
                      Options = new List<string>{
                          Utilities.JobByPassPaperType_HeavyWeight}
                    },
                }
            });
            #endregion //restriction end 36


            #region restriction0003 // start 37
            // Third 0003 entry: PageMediaSize at the postcard value plus output size
            // SameAsPaperSize. Its twelve-item Solution is the eleven items of the first 0003
            // entry with one-sided duplex inserted after the bins.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0003",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // A JobOutputPaperSize_ option constant serves as the PageMediaSize
                            // value here; the next 0003 entry and rule 0004 do the same.
                            FeatureName = Utilities.PageMediaSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard},
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_SameAsPaperSize}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Manual,}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Tray5,}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_ManualFeed,}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobDuplexAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobDuplexAllDocumentsContiguously_OneSided}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobStapleAllDocuments,
                      Options = new List<string>{Utilities.JobStapleAllDocuments_None}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobHolePunch,
                      Options = new List<string>{Utilities.JobHolePunch_None}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobFoldingType,
                      Options = new List<string>{"Off"}
                    },
                    new FeatureSettings {
                        FeatureName = "JobCenterMargin",
                      Options = new List<string>{Utilities.JobCenterMarginsType_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.JobBooklet_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobCoverFront,
                      Options = new List<string>{Utilities.JobCoverFront_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobCoverBack,
                      Options = new List<string>{Utilities.JobCoverBack_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobInsertSeparators,
                      Options = new List<string>{Utilities.JobInsertSeparators_OFF}
                    },
                }
            });
            #endregion //restriction end 37


            #region restriction0003
            // Fourth 0003 entry. It swaps the two conditions of the entry above between
            // FeatureGroup1 and FeatureGroup2 and repeats its Solution item for item. Edits to
            // either list must be mirrored to keep the pair identical.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0003",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_SameAsPaperSize}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.PageMediaSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Manual}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_Tray5}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.DocumentInputBin,
                      Options = new List<string>{Utilities.DocumentInputBin_ManualFeed}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobDuplexAllDocumentsContiguously,
                      Options = new List<string>{Utilities.JobDuplexAllDocumentsContiguously_OneSided}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobStapleAllDocuments,
                      Options = new List<string>{Utilities.JobStapleAllDocuments_None}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobHolePunch,
                      Options = new List<string>{Utilities.JobHolePunch_None}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobFoldingType,
                      Options = new List<string>{"Off"}
                    },
                    new FeatureSettings {
                        FeatureName = "JobCenterMargin",
                      Options = new List<string>{Utilities.JobCenterMarginsType_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobBooklet,
                      Options = new List<string>{Utilities.JobBooklet_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobCoverFront,
                      Options = new List<string>{Utilities.JobCoverFront_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobCoverBack,
                      Options = new List<string>{Utilities.JobCoverBack_OFF}
                    },
                    new FeatureSettings {
                        FeatureName = Utilities.JobInsertSeparators,
                      Options = new List<string>{Utilities.JobInsertSeparators_OFF}
                    },
                }
            });
            #endregion


            #region restriction0004 // start 38
            // Rule 0004 has three conditions: postcard page media size, SameAsPaperSize output and
            // one of the six listed bypass types. Its Solution bypass type is HeavyWeight, as in
            // 0036.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0004",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.PageMediaSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_JapanHagakiPostcard},
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{Utilities.JobOutputPaperSize_SameAsPaperSize},
                    },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobBypassPaperType,
                      Options = new List<string>{Utilities.JobByPassPaperType_Plain,Utilities.JobByPassPaperType_Custom1,Utilities.JobByPassPaperType_Custom2,Utilities.JobByPassPaperType_Custom3,Utilities.JobByPassPaperType_Custom4,Utilities.JobByPassPaperType_Custom5}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobBypassPaperType,
                      Options = new List<string>{
                          Utilities.JobByPassPaperType_HeavyWeight}
                    },
                }
            });
            #endregion

            #region restriction0106 // start 39
            // Rule 0106 omits FeatureGroup2 instead of setting it null, so that property keeps the
            // default ConstInfo gives it; 0112 and 0113 do the same. Its Solution is the output
            // size literal "NPrint_Output", used by no other entry here.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0106",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // Both NPrint counts sit together in FeatureGroup1 here, each at
                            // Page_2 or Page_3. In 0108 to 0111 each count gets its own group.
                            FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_2","Page_3"}
                        },
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                    }
                    },

                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{ "NPrint_Output" }
                    }
                }
            });
            #endregion //restriction end 39

            #region restriction0108 // start 40
            // Rules 0108 to 0111 come in mirrored pairs: each pairing of JobNPrintNum1 and
            // JobNPrintNum2 appears once with Num1 in FeatureGroup1 and once with Num2 there. Both
            // at Page_1 gives Type1 (0108). Num1 Page_1 with Num2 Page_2 or Page_3 gives Type1
            // (0111). Num2 Page_1 with Num1 Page_2 or Page_3 gives Type2 (0109). Both at Page_2 or
            // Page_3 gives Type3 (0110).
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0108",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_1"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_1"}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type1" }
                    }
                }
            });
            #endregion //restriction end 40


            #region restriction0108 // start 41
            // Mirror of the entry above with the groups swapped; the Solution is the same.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0108",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_1"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_1"}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type1" }
                    }
                }
            });
            #endregion //restriction end 41

            #region restriction0109 // start 42
            // Example: JobNPrintNum1 = Page_3 and JobNPrintNum2 = Page_1 fit the conditions of
            // both 0109 entries, and each names Type2.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0109",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum2,
                            Options = new List<string>{"Page_1"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_2","Page_3"}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type2" }
                    }
                }
            });
            #endregion //restriction end 42


            #region restriction0109 // start 43
            // Mirror of the entry above with the groups swapped.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0109",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum1,
                            Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_1"}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type2" }
                    }
                }
            });
            #endregion //restriction end 43




            #region restriction0110 // start 44
            // Rule 0110: both counts at Page_2 or Page_3, in either group order, name Type3.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0110",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_2","Page_3"}
                    }
                },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type3" }
                    }
                }
            });
            #endregion //restriction end 44

            #region restriction0110 // start 45
            // Mirror of the entry above.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0110",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // The extra comma after this item's closing brace is a legal trailing
                        // comma in the collection initializer and adds no element.
                        FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                    },
                    },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type3" }
                    }
                }
            });
            #endregion //restriction end 45

            #region restriction0111 // start 46
            // Rule 0111 names Type1 when Num1 is Page_1 and Num2 is Page_2 or Page_3. The opposite
            // arrangement, in 0109, names Type2.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0111",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_1"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type1" }
                    }
                }
            });
            #endregion //restriction end 46

            #region restriction0111 // start 47
            // Mirror of the entry above with the groups swapped.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0111",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_1"}
                    }},
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNPrintType,
                      Options = new List<string>{ "Type1" }
                    }
                }
            });
            #endregion //restriction end 47

            #region restriction0112 // start 48
            // Rules 0112 and 0113 each have a single condition, one NPrint count at Page_2 or
            // Page_3. Both name 1-up through JobNUpAllDocumentsContiguously_1.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0112",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum1,
                      Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                      Options = new List<string>{ Utilities.JobNUpAllDocumentsContiguously_1 }
                    }
                }
            });
            #endregion //restriction end 48


            #region restriction0113 // start 49
            // Same as 0112, but conditioned on JobNPrintNum2.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0113",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobNPrintNum2,
                      Options = new List<string>{"Page_2","Page_3"}
                        }
                    },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobNUpAllDocumentsContiguously,
                      Options = new List<string>{ Utilities.JobNUpAllDocumentsContiguously_1 }
                    }
                }
            });
            #endregion //restriction end 49



            #region restriction0122 // start 50
            // Rule 0122 needs the driver property bag value VP_PDL = "TIFF6" and clipping on, both
            // in FeatureGroup1, and names FitToImageSize for the output size.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0122",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // This entry and 0123 use DriverPropertyBag without a PropDataType.
                            // VP_TwoSideType in 0003 is the one driver property bag setting that
                            // adds a Bool type.
                            FeatureName = Utilities.VP_PDL,
                      Options = new List<string>{"TIFF6"},
                      FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                        },
                        new FeatureSettings
                        {
                            FeatureName = Utilities.JobClipping,
                      Options = new List<string>{Utilities.JobClipping_ON}
                        }
                    },
                FeatureGroup2 = null,
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{ Utilities.JobOutputPaperSize_FitToImageSize }
                    }
                }
            });
            #endregion //restriction end 50


            #region restriction0123 // start 51
            // Rule 0123 reverses 0122. With clipping off, VP_PDL at "TIFF6" and output size
            // FitToImageSize, it names SameAsPaperSize, so the output size has a rule leading back
            // from the value 0122 names.
            changeConstInfoList.Add(new ConstInfo()
            {
                RestrictionID = "0123",
                ConstPattern = CONSTPATTERN.E,
                FeatureGroup1 = new List<FeatureSettings>(){
                        new FeatureSettings
                        {
                            // Clipping off is the counterpart of 0122's clipping-on condition,
                            // written with the JobClipping_OFF constant.
                            FeatureName = Utilities.JobClipping,
                      Options = new List<string>{Utilities.JobClipping_OFF}
                        }
                    },
                FeatureGroup2 = new List<FeatureSettings>() {
                    new FeatureSettings
                    {
                        // FeatureGroup2 holds two conditions: the TIFF6 PDL from the driver
                        // property bag, and the FitToImageSize output that 0122 names.
                        FeatureName = Utilities.VP_PDL,
                      Options = new List<string>{"TIFF6"},
                      FeatureDataType = FEATUREDATATYPE.DriverPropertyBag
                    },
                new FeatureSettings {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{ Utilities.JobOutputPaperSize_FitToImageSize }
                    }
                    },
                Solution = new List<FeatureSettings> {
                    new FeatureSettings {
                        FeatureName = Utilities.JobOutputPaperSize,
                      Options = new List<string>{
                          Utilities.JobOutputPaperSize_SameAsPaperSize}
                    }
                }
            });
            #endregion //restriction end 51

        }
    }
}
