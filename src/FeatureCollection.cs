/*
 * Builds the settings model of one print ticket. Each feature or parameter definition at the top
 * level of the capabilities becomes a Feature subclass stored under its local name, but only when
 * the ticket also holds it; texts also get a validator chosen by name. The constructor then runs
 * the change rules as if DocProp had changed, and the display rules, while isOpening is true. Only
 * after that does it subscribe to each feature's PropertyChanged. From then on, a new
 * SelectedOption runs the change rules that name the feature, whose Solutions can set further
 * choices without cascading, and then recomputes every feature's ConstState. Conditions read
 * choices from this collection and property bag values through PropertyBagHelper.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// The features of one print ticket by name. ConstInfoMgr's change rules and display rules are
    /// applied to them when the settings open and after each change of a choice.
    /// </summary>
    public class FeatureCollection : IEnumerable<Feature>
    {
        /// <summary>
        /// Element names are matched in the framework namespace; the keywords namespace marks the
        /// standard features and parameters handed to Initialize.
        /// </summary>
        private static readonly XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        private static readonly XNamespace psk = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";

        /// <summary>
        /// Keyed by local name without prefix, so a later element with the same local name in
        /// another namespace replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, Feature> features = new Dictionary<string, Feature>();
        private readonly IPrintSchemaCapabilities capabilities;
        private readonly PropertyBagHelper propBagHelper;
        private readonly ConstInfoMgr constInfoMgr;
        /// <summary>
        /// True only while the constructor applies the opening rules, so that a SpecialTarget
        /// condition on DocProp can match CONDITION_OPEN.
        /// </summary>
        private bool isOpening;
        /// <summary>
        /// True while a Solution is being written, so the choices it sets do not start change rules
        /// of their own.
        /// </summary>
        private bool isApplyingSolution;

        public FeatureCollection(IPrintSchemaTicket ticket, IPrintSchemaCapabilities capabilities, PrintHelperManager printHelperManager)
        {
            // Stored before the loop, because CreateFeature looks up capability features and
            // parameter definitions through it.
            this.capabilities = capabilities;
            this.propBagHelper = printHelperManager.PropBagHelper;
            // Only the direct children of the root are read; anything nested deeper is not turned
            // into a feature.
            foreach (XElement element in capabilities.XmlNode.Root.Elements())
            {
                Feature feature = CreateFeature(element, ticket, printHelperManager);
                if (feature != null)
                {
                    features[feature.FeatureName] = feature;
                }
            }
            // The separator and watermark text checks read these two.
            new FeatureSeparator(this);
            new TextWatermark(this);

            // The rule manager needs the property bags, and the rules below need every feature, so
            // it is built after the loop.
            constInfoMgr = new ConstInfoMgr(propBagHelper);
            isOpening = true;
            // Runs the change rules whose FeatureGroup1 names DocProp, then the display rules for
            // all features.
            ApplyChangeConstInfo(Utilities.DocProp);
            ApplyDspConstInfo();
            isOpening = false;
            // Subscribing only now keeps the opening Solutions from reaching FeatureValueChanged;
            // after this, each change of a choice triggers the rules.
            foreach (Feature feature in features.Values)
            {
                feature.PropertyChanged += FeatureValueChanged;
            }
        }

        /// <summary>
        /// Null for a feature that the printer does not offer.
        /// </summary>
        public Feature this[string featureName]
        {
            get
            {
                Feature feature;
                // TryGetValue leaves null when the name is missing; a null name makes the
                // dictionary throw.
                features.TryGetValue(featureName, out feature);
                return feature;
            }
        }

        public bool IsBitmapOptionGray { get; set; }

        /// <summary>
        /// Applies the rules for features that were set together, as NPDLFormInfo does.
        /// </summary>
        public void ApplyFeatureGroupSettingChange(Dictionary<Feature, string> FeatureGroup)
        {
            // Change rules run once per feature in the group, then the display rules run once for
            // all, so two features give two change passes and one display pass; the dictionary's
            // values are not read.
            foreach (Feature feature in FeatureGroup.Keys)
            {
                ApplyChangeConstInfo(feature.FeatureName);
            }
            ApplyDspConstInfo();
        }

        /// <summary>
        /// Dictionary order, which is not specified; a caller that needs a stable order sorts, as
        /// Program does.
        /// </summary>
        public IEnumerator<Feature> GetEnumerator()
        {
            return features.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// One feature per capabilities feature or parameter that the ticket holds, of the type that
        /// its callers cast it to.
        /// </summary>
        private Feature CreateFeature(XElement element, IPrintSchemaTicket ticket, PrintHelperManager printHelperManager)
        {
            // A missing name attribute becomes an empty string whose split has one part, so it
            // gives null, as does a name with two colons.
            string[] qualifiedName = ((string)element.Attribute("name") ?? "").Split(':');
            if (qualifiedName.Length != 2)
            {
                return null;
            }
            string name = qualifiedName[1];
            XNamespace ns = element.GetNamespaceOfPrefix(qualifiedName[0]);
            if (element.Name == psf + "Feature")
            {
                // A feature the ticket lacks gets no entry, so the indexer returns null for it.
                IPrintSchemaFeature ticketFeature = ticket.GetFeature(name, ns.NamespaceName);
                if (ticketFeature == null)
                {
                    return null;
                }
                IPrintSchemaFeature capabilitiesFeature = capabilities.GetFeature(name, ns.NamespaceName);
                // The paper size is built with its own Initialize, without the standard flag.
                if (name == "JobOutputPaperSize")
                {
                    Feature_PaperSize paperSize = new Feature_PaperSize();
                    paperSize.Initialize(ticketFeature, capabilities, capabilitiesFeature, printHelperManager);
                    return paperSize;
                }
                // These three get NPrint_Feature, whose ErrorMsg Program prints.
                Feature_PickOne pickOne = (name == "JobNPrintNum1" || name == "JobNPrintNum2" || name == "JobNPrintType")
                    ? new NPrint_Feature() : new Feature_PickOne();
                // The flag is true only for features in the keywords namespace.
                pickOne.Initialize(ticketFeature, capabilities, capabilitiesFeature, ns == psk, printHelperManager);
                return pickOne;
            }
            if (element.Name == psf + "ParameterDef")
            {
                IPrintSchemaParameterInitializer paramIni = ticket.GetParameterInitializer(name, ns.NamespaceName);
                if (paramIni == null)
                {
                    return null;
                }
                IPrintSchemaParameterDefinition paramDef = capabilities.GetParameterDefinition(name, ns.NamespaceName);
                // Integer parameters become numbers; any other data type falls through to a text.
                if (paramDef.DataType == ParameterDataType.Integer)
                {
                    Feature_Numeric numeric = (name == "JobScaleHorizontal" || name == "JobScaleVertical")
                        ? new Feature_ZoomValue() : new Feature_Numeric();
                    // Here the flag is the reverse of the one given to choices: it is true for
                    // parameters outside the keywords namespace.
                    numeric.Initialize(paramIni, paramDef, capabilities.XmlNode.Root, ns != psk);
                    return numeric;
                }
                // The first matching name picks the subclass; every other text is a plain
                // Feature_String.
                Feature_String text = (name == "JobChooseFilePath") ? new Feature_FilePath()
                    : (name == "PageNPDLFormFilePath") ? new Feature_NPDLFormInfo()
                    : (name == "JobSeparatorLocations") ? new Feature_SeparatorString()
                    : new Feature_String();
                text.Initialize(paramIni, paramDef, CreateStringValidation(name));
                return text;
            }
            return null;
        }

        /// <summary>
        /// The validator that each text calls for, grouped as Feature_String.validateValue groups
        /// them. Checks that depend on other features run again on OK.
        /// </summary>
        private static StringValidation CreateStringValidation(string featureName)
        {
            // Each text gets a fresh validator. The _Admin and _User variants of a field share one
            // type, and any name not listed gets StringValidation(false).
            switch (featureName)
            {
                case "JobWatermarkText":
                    return new StringValidation_WatermarkText(true);
                case "JobStampText":
                case "JobStamp2Text":
                    return new StringValidation_TiffStampText();
                case "PageNPDLFormFilePath":
                    return new StringValidation_NPDLForm(true);
                case "JobChooseFilePath":
                    return new StringValidation_BitmapFilePath(true);
                case "JobSeparatorLocations":
                    return new StringValidation_SeparatorString(true);
                case "JobJobOwnerName_Admin":
                case "JobJobOwnerName_User":
                    return new StringValidation_UserID();
                case "JobEmailAddress":
                    return new StringValidation_Email();
                case "JobAnnotationWFText":
                    return new StringValidation_AnnotationText();
                case "JobAccountID_Admin":
                case "JobAccountID_User":
                    return new StringValidation_AccountID();
                case "JobJobOwnerNamePassword_Admin":
                case "JobJobOwnerNamePassword_User":
                    return new StringValidation_Password();
                case "JobBillingID_Admin":
                case "JobBillingID_User":
                    return new StringValidation_BillingID();
                case "JobBillingIDPassword_Admin":
                case "JobBillingIDPassword_User":
                    return new StringValidation_BillingIDPassword();
                case "JobSecurePrintUserID":
                    return new StringValidation_SecurePrintUserID();
                case "JobSecurePrintPasscode":
                    return new StringValidation_Passcode();
                case "JobRetrieveDocName":
                    return new StringValidation_RetrieveDocName();
                default:
                    return new StringValidation(false);
            }
        }

        /// <summary>
        /// The rules read and set only choices, so the numbers and texts that the helpers write do
        /// not run them again over the states that the helpers have just set.
        /// </summary>
        private void FeatureValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Values set by a Solution fire no further change rules.
            if (isApplyingSolution || e.PropertyName != "SelectedOption")
            {
                // The SelectedOption setter raises SelectedOption before SelectedOptionIsOn, so
                // flipping a switch runs the rules once, not twice.
                return;
            }
            ApplyChangeConstInfo(((Feature)sender).FeatureName);
            ApplyDspConstInfo();
        }

        /// <summary>
        /// Pattern E: an entry fires when the changed feature is named in its FeatureGroup1 and
        /// every condition of both groups holds; its Solution is then set in order, skipping what
        /// the printer does not offer.
        /// </summary>
        private void ApplyChangeConstInfo(string changedFeatureName)
        {
            // Entries run in list order, and their conditions are checked as each entry is
            // reached, so a later entry sees the choices that an earlier entry's Solution has set.
            foreach (ConstInfo info in constInfoMgr.ChangeConstInfoList)
            {
                // The name check comes first. An entry that names the feature only in
                // FeatureGroup2 never fires for its change, even if all its conditions hold.
                if (info.FeatureGroup1.Exists(x => x.FeatureName == changedFeatureName) &&
                    IsGroupHit(info, 1, info.FeatureGroup1) && IsGroupHit(info, 2, info.FeatureGroup2))
                {
                    // The previous value is saved and restored in finally, so a nested run leaves
                    // the flag as it found it and an exception cannot leave it set.
                    bool wasApplyingSolution = isApplyingSolution;
                    isApplyingSolution = true;
                    try
                    {
                        foreach (FeatureSettings solution in info.Solution)
                        {
                            Feature feature = this[solution.FeatureName];
                            if (feature != null)
                            {
                                // Only the first option of each Solution item is used. While the
                                // flag is set, any PropertyChanged raised here returns early in
                                // FeatureValueChanged, so setting B from a rule on A does not run
                                // B's rules.
                                feature.SetOption(solution.Options[0]);
                            }
                        }
                    }
                    finally
                    {
                        isApplyingSolution = wasApplyingSolution;
                    }
                }
            }
        }

        /// <summary>
        /// Pattern B: when every condition of FeatureGroup1 holds, each FeatureGroup2 item takes the
        /// entry's ConstState, the whole feature or the options it names. Invalid outweighs
        /// NotSelectable and the option lists add up.
        /// </summary>
        private void ApplyDspConstInfo()
        {
            // Built fresh on every call, so a lock from an entry whose conditions no longer hold
            // disappears.
            Dictionary<string, DspConstInfo> dspConstInfos = new Dictionary<string, DspConstInfo>();
            // Only FeatureGroup1 is a condition here; FeatureGroup2 lists the targets.
            foreach (ConstInfo info in constInfoMgr.DspConstInfoList.Where(x => IsGroupHit(x, 1, x.FeatureGroup1)))
            {
                foreach (FeatureSettings target in info.FeatureGroup2)
                {
                    Feature feature = this[target.FeatureName];
                    if (feature == null)
                    {
                        continue;
                    }
                    DspConstInfo dspConstInfo;
                    if (!dspConstInfos.TryGetValue(target.FeatureName, out dspConstInfo))
                    {
                        dspConstInfo = new DspConstInfo() { FeatureName = target.FeatureName, InvalidOptions = new List<string>(), NotSelectableOptions = new List<string>() };
                        dspConstInfos.Add(target.FeatureName, dspConstInfo);
                    }
                    if (target.Options == null)
                    {
                        // Of several whole-feature entries the greatest ConstType is kept, so
                        // NotSelectable followed by Invalid leaves Invalid.
                        if (info.ConstState > dspConstInfo.FeatureConstState)
                        {
                            dspConstInfo.FeatureConstState = info.ConstState;
                        }
                        continue;
                    }
                    IEnumerable<string> options = target.Options;
                    Feature_PickOne pickOne = feature as Feature_PickOne;
                    // With OptionNegation the targets are the feature's other options: for options
                    // A, B and C and a list of A, the targets are B and C. For a feature that is
                    // not a choice, the list is used as written.
                    if (target.SettingType == FEATURESETTINGTYPE.OptionNegation && pickOne != null)
                    {
                        options = pickOne.Options.Select(x => x.OptionName).Except(target.Options);
                    }
                    (info.ConstState == ConstType.Invalid ? dspConstInfo.InvalidOptions : dspConstInfo.NotSelectableOptions).AddRange(options);
                }
            }

            // Every feature is updated, including those that no entry targets. Those receive null,
            // and a choice then keeps only the print system's own constraints on its options.
            foreach (Feature feature in features.Values)
            {
                DspConstInfo dspConstInfo;
                dspConstInfos.TryGetValue(feature.FeatureName, out dspConstInfo);
                feature.UpdateConstState(capabilities, dspConstInfo);
            }
        }

        private bool IsGroupHit(ConstInfo info, int groupNo, List<FeatureSettings> group)
        {
            // A null group counts as met, and so does an empty one, since TrueForAll over no items
            // is true.
            return group == null || group.TrueForAll(x => IsConditionHit(info, groupNo, x));
        }

        /// <summary>
        /// Reads the condition's value where its FeatureDataType says; a feature that is not there
        /// fails the condition.
        /// </summary>
        private bool IsConditionHit(ConstInfo info, int groupNo, FeatureSettings condition)
        {
            string value;
            switch (condition.FeatureDataType)
            {
                case FEATUREDATATYPE.SpecialTarget:
                    // SpecialTarget yields CONDITION_OPEN only for DocProp during opening; every
                    // other case gives null and fails.
                    value = (condition.FeatureName == Utilities.DocProp && isOpening) ? Utilities.CONDITION_OPEN : null;
                    break;
                case FEATUREDATATYPE.QueuePropertyBag:
                    // The property bag cases read the named value as a string in the condition's
                    // PropDataType.
                    value = propBagHelper.GetQueuePropertyValueByString(condition.FeatureName, condition.PropDataType);
                    break;
                case FEATUREDATATYPE.DriverPropertyBag:
                    value = propBagHelper.GetValueByString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, condition.FeatureName, condition.PropDataType);
                    break;
                case FEATUREDATATYPE.UserPropertyBag:
                    value = propBagHelper.GetUserPropertyValueByString(condition.FeatureName, condition.PropDataType);
                    break;
                default:
                    // Every other data type reads a choice. A number or text, a missing feature,
                    // or a choice with no selection fails the condition.
                    Feature_PickOne feature = this[condition.FeatureName] as Feature_PickOne;
                    if (feature == null || feature.SelectedOption == null)
                    {
                        return false;
                    }
                    if (condition.SettingType == FEATURESETTINGTYPE.OptionNotExist)
                    {
                        // OptionNotExist holds when the printer offers none of the listed options,
                        // whatever is selected; for offered options A and B and a list of C, it
                        // holds.
                        return !feature.Options.Exists(x => condition.Options.Contains(x.OptionName));
                    }
                    value = feature.SelectedOption.OptionName;
                    break;
            }
            // A null value fails without consulting the entry; otherwise the entry decides whether
            // this value matches for the group and feature.
            return value != null && info.isHitFeatureGroup(groupNo, condition.FeatureName, value);
        }
    }
}
