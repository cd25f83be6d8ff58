/*
 * Reads a form file chosen by the user, checks it, shows its details in a feature's display rows,
 * and then aligns the printer's input bin, paper size and orientation features with the form's
 * settings. The constructor stores seven features from the collection in static fields, fills the
 * display rows and lookup tables, and hooks the form switch. After that, the static
 * ProcessFilePath does the work: it checks the file, reads it, shows its details, adds the path to
 * a list of recent files and applies the matching options. The host answers three public static
 * events that supply file existence, the parsed FormInfo and the paper-compatible value. All state
 * is static, so the last completed constructor decides which features the static methods act on.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Instances exist only to run the constructor and to receive the switch notification; every
    /// other member works on static state shared by all instances.
    /// </summary>
    public class NPDLFormInfo
    {
        /// <summary>
        /// Each member's value is the index of a display row in NPDLFormFilePath.FormDispInfo. The
        /// order must match the order of the Add calls in InitialFormInfo, or values will land in
        /// the wrong rows.
        /// </summary>
        private enum DisplayKeyName
        {
            FormID = 0,
            Comment,
            CompilerType,
            CompilerVer,
            Language,
            FormatVer,
            Hopper,
            VirtualSize,
            VirtualOrientation,
            PrintSize,
            PrintOrientation,
            /// <summary>
            /// Not a row but the row count (11), used as the exclusive upper bound when clearing
            /// the rows.
            /// </summary>
            Max
        };

        /// <summary>
        /// All seven features stay null until a constructor is given a collection that has the
        /// matching keys; isAllFeatureInitialized checks these seven fields before ProcessFilePath
        /// touches them.
        /// </summary>
        private static Feature_NPDLFormInfo NPDLFormFilePath = null;
        private static Feature_PickOne NPDLForm = null;
        private static Feature_PickOne InputBin = null;
        private static Feature_PickOne OutputPaperSize = null;
        private static Feature_PickOne MediaSize = null;
        private static Feature_PickOne Orientation = null;
        private static Feature_PickOne PaperCompatible = null;

        /// <summary>
        /// Lookup tables from form-file codes to the option names that SetConst writes into the
        /// features. They are null until the constructor gets past its feature check.
        /// </summary>
        private static Dictionary<uint, string> dPaperSize = null;
        private static Dictionary<uint, string> dInputBin = null;
        private static Dictionary<byte, string> dOrientation = null;
        /// <summary>
        /// Holds the four features that SetConst may change, each paired with the option name it
        /// should take. SetConst overwrites the values each time, and the whole map is handed to
        /// ApplyChangeFeatureGroup.
        /// </summary>
        private static Dictionary<Feature, string> featureGroupWithConst = null;

        /// <summary>
        /// The last FormInfo returned by the host. It is replaced on every read, including reads
        /// that then fail the ID or paper-size check, and SetConst reads it after a successful
        /// check.
        /// </summary>
        private static FormInfo formInfo;

        /// <summary>
        /// Upper limit on the recent-path list kept in NPDLFormFilePath.Options by InsertOption.
        /// </summary>
        private const int MAX_OPTION_COUNT = 10;

        /// <summary>
        /// Codes found in the form file's fields, matched in the switches below. Within one switch
        /// each label must be distinct, but codes may repeat across groups, such as the value 1 for
        /// both a printer type and a hopper.
        /// </summary>
        const uint NPDL_Form_Printer_NPDL = 0x00000001;
        const uint NPDL_Form_Printer_LEVEL2 = 0x00000002;
        const uint NPDL_Form_Printer_201PL = 0x00010000;
        const uint NPDL_Form_Hopper_Auto = 0x00000000;
        const uint NPDL_Form_Hopper_1 = 0x00000001;
        const uint NPDL_Form_Hopper_2 = 0x00000100;
        const uint NPDL_Form_Hopper_3 = 0x00010000;
        const uint NPDL_Form_Hopper_4 = 0x00000010;
        const uint NPDL_Form_Hopper_5 = 0x00001000;
        const uint NPDL_Form_Hopper_6 = 0x00100000;
        const uint NPDL_Form_Hopper_Tray1 = 0x01000000;
        const uint NPDL_Form_Hopper_Tray2 = 0x10000000;
        const uint NPDL_Form_PaperSize_Postcard = 0x00000001;
        const uint NPDL_Form_PaperSize_Letter = 0x00000002;
        const uint NPDL_Form_PaperSize_10inch = 0x00000010;
        const uint NPDL_Form_PaperSize_15inch = 0x00000020;
        const uint NPDL_Form_PaperSize_A5 = 0x00000100;
        const uint NPDL_Form_PaperSize_A4 = 0x00000200;
        const uint NPDL_Form_PaperSize_A3 = 0x00000400;
        const uint NPDL_Form_PaperSize_B5 = 0x00001000;
        const uint NPDL_Form_PaperSize_B4 = 0x00002000;
        const uint NPDL_Form_PaperSize_A4X2 = 0x80000200;
        const uint NPDL_Form_PaperSize_B5X2 = 0x80001000;
        /// <summary>
        /// Zero marks a size given by specification; CheckPaperSize rejects it as a virtual size,
        /// and ShowFormInfo can still display it.
        /// </summary>
        const uint NPDL_Form_PaperSize_SizeSpecification = 0x00000000;
        const byte NPDL_Form_Orientation_Portrait = 0x50;
        const byte NPDL_Form_Orientation_Landscape = 0x4C;

        /// <summary>
        /// The lookups use `as`, so a missing key or a feature of another type both leave the field
        /// null. A null field then stops setup at the check below.
        /// </summary>
        public NPDLFormInfo(FeatureCollection features)
        {
            NPDLFormFilePath = features["PageNPDLFormFilePath"] as Feature_NPDLFormInfo;
            NPDLForm = features["PageNPDLForm"] as Feature_PickOne;
            MediaSize = features["PageMediaSize"] as Feature_PickOne;
            OutputPaperSize = features["JobOutputPaperSize"] as Feature_PickOne;
            InputBin = features["DocumentInputBin"] as Feature_PickOne;
            Orientation = features["PageOrientation"] as Feature_PickOne;
            PaperCompatible = features["JobPaperCompatible"] as Feature_PickOne;

            // On early return no display rows, tables or handlers are set up, and ProcessFilePath
            // returns null without doing anything.
            if (!isAllFeatureInitialized())
            {
                return;
            }

            // Must run before anything indexes FormDispInfo, since ResetFormInfo and
            // SetFormInfoValue assume the 11 rows exist.
            InitialFormInfo();

            CreateDictionary();

            // Makes turning the form switch on or off clear or refresh the display through
            // NPDLFormSwitchChanged.
            NPDLForm.PropertyChanged += new PropertyChangedEventHandler(NPDLFormSwitchChanged);
            ApplyChangeFeatureGroup += features.ApplyFeatureGroupSettingChange;
        }

        /// <summary>
        /// Raised by SetConst with the target map once options have changed, so the collection can
        /// apply the group change.
        /// </summary>
        private static event ApplyFeatureGroupConstHandler ApplyChangeFeatureGroup;
        /// <summary>
        /// The three public events are raised with a null sender, and their results are read back
        /// from the event args, so the host must subscribe before ProcessFilePath runs with the
        /// switch on.
        /// </summary>
        public static event ApplyCheckIsFileExistHandler ApplyCheckIsFileExist;
        public static event ApplyGetFormInfoHandler ApplyGetFormInfo;
        public static event ApplyGetPaperCompatibleHandler ApplyGetPaperCompatible;

        /// <summary>
        /// Reacts only to changes of SelectedOptionIsOn and ignores other property names.
        /// </summary>
        private void NPDLFormSwitchChanged(object sender, PropertyChangedEventArgs e)
        {
            if (NPDLForm == null)
            {
                return;
            }

            if (e.PropertyName == "SelectedOptionIsOn")
            {
                // Turning the switch off clears the error message and every display row, but it
                // leaves the recent-path list and the feature options as they are.
                if (!NPDLForm.SelectedOptionIsOn)
                {
                    NPDLFormFilePath.ErrorMsg = null;
                    ResetFormInfo();
                    return;
                }
                if (NPDLFormFilePath == null)
                {
                    return;
                }
                // Assigning the current value back goes through the property setter again, so
                // whatever that setter does with a path is repeated for the path already chosen
                // when the switch is turned on. An empty path is skipped.
                if (NPDLFormFilePath.StringValue != "")
                {
                    NPDLFormFilePath.StringValue = NPDLFormFilePath.StringValue;
                }
            }
        }

        // To check the selected file and get information of file.
        public static string ProcessFilePath(string filePath)
        {
            // Returns null both on success and when there is nothing to do (features not set up or
            // switch off); any other result is a warning string from the resources for the caller
            // to show.
            if (!isAllFeatureInitialized())
            {
                return null;
            }

            // The checks run from cheapest to most costly. Existence and extension are checked
            // before the host is asked to parse the file, and the parsed ID before the paper
            // sizes.
            if (NPDLForm.SelectedOptionIsOn)
            {
                // Check whether the select file is existed.
                CheckIsFileExistEventArgs ciefe = new CheckIsFileExistEventArgs(filePath);
                // The host decides whether the file exists and writes the answer into the args.
                ApplyCheckIsFileExist(null, ciefe);
                if (!ciefe.IsFileExist)
                {
                    ResetFormInfo();
                    return Resources.IDS_WARNING_201;
                }

                // Only the extension is checked here; a wrong extension and a wrong form ID give
                // the same warning.
                if (!IsFileTypeRight(filePath))
                {
                    ResetFormInfo();
                    return Resources.IDS_WARNING_203;
                }

                // To get form information from file
                GetFormInfoEventArgs gfiefe = new GetFormInfoEventArgs(filePath);
                // The host parses the file and fills in the FormInfo; from here on, the static
                // formInfo holds this result even if later checks fail.
                ApplyGetFormInfo(null, gfiefe);
                formInfo = gfiefe.FormInfo;

                // The cleaned ID must match a fixed string exactly, so a form with the right
                // extension but another header is refused here.
                if (!IsFormIDValid(formInfo.cID))
                {
                    ResetFormInfo();
                    return Resources.IDS_WARNING_203;
                }

                // A failed paper check still shows the form's details (so the user can see which
                // sizes clash) but skips the recent list and the option changes.
                bool isValid = CheckPaperSize(formInfo);

                if (isValid)
                {
                    // Only paths that pass every check enter the recent list, at position 0.
                    InsertOption(filePath);
                    ShowFormInfo(formInfo);

                    // The paper-compatible value comes from the host, not from the form file, and
                    // is applied before SetConst.
                    GetPaperCompatibleEventArgs gpceArgs = new GetPaperCompatibleEventArgs();
                    ApplyGetPaperCompatible(null, gpceArgs);
                    SetPaperCompatible(gpceArgs.PaperCompatible);

                    // SetConst reads the static formInfo assigned above, so it must run after the
                    // parse.
                    SetConst();

                    return null;
                }
                else
                {
                    ShowFormInfo(formInfo);
                    return Resources.IDS_WARNING_202;
                }
            }

            // Reached when the switch is off: nothing is checked or changed.
            return null;
        }

        /// <summary>
        /// Does nothing if the feature is missing. Otherwise a value of exactly 0x10 selects "ON",
        /// and every other byte, zero included, selects "OFF".
        /// </summary>
        private static void SetPaperCompatible(byte bParam)
        {
            if (PaperCompatible == null)
            {
                return;
            }

            if (bParam == 0x10)
            {
                PaperCompatible.SetOption("ON");
            }
            else
            {
                PaperCompatible.SetOption("OFF");
            }
        }

        // Reset the option display if the NPDL form function is disabled.
        public static void UpdateToDefault()
        {
            ResetFormInfo();
        }

        /// <summary>
        /// True only when all seven feature fields are non-null, so a single missing feature turns
        /// off all form handling.
        /// </summary>
        private static bool isAllFeatureInitialized()
        {
            if (NPDLFormFilePath == null ||
                NPDLForm == null ||
                InputBin == null ||
                OutputPaperSize == null ||
                MediaSize == null ||
                Orientation == null ||
                PaperCompatible == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each target value is looked up by the form's hopper, paper size and orientation codes in
        /// the tables built in CreateDictionary; a hopper or orientation code with no entry leaves
        /// its feature at its current option. CheckPaperSize lets only paper sizes with an entry
        /// through.
        /// </summary>
        private static void SetConst()
        {
            // Configure value of each options to because features may be locked if
            // related options are unavailable. Feature will be not lock unless value
            // of each option different the original value
            string value;
            if (dInputBin != null)
            {
                // Example: a form whose hopper is NPDL_Form_Hopper_Tray1 gives "Manual". An
                // unknown hopper code keeps the bin's current option, so that feature counts as
                // unchanged in the comparison below.
                featureGroupWithConst[InputBin] = dInputBin.TryGetValue(formInfo.dwHopper, out value) ? value : InputBin.SelectedOption.OptionName;
            }

            if (dPaperSize != null)
            {
                // The output size comes from the print-side size and the media size from the
                // virtual size. With virtual A4 and print B5, OutputPaperSize gets "JISB5" and
                // MediaSize gets "ISOA4".
                featureGroupWithConst[OutputPaperSize] = dPaperSize[formInfo.dwRePaperSize];
                featureGroupWithConst[MediaSize] = dPaperSize[formInfo.dwImPaperSize];
            }

            if (dOrientation != null)
            {
                featureGroupWithConst[Orientation] = dOrientation.TryGetValue(formInfo.cImOrient, out value) ? value : Orientation.SelectedOption.OptionName;
            }

            // Stops at the first feature whose current option differs from its target. If all four
            // already match, nothing is set and no event is raised.
            bool isFeatureValueDifferent = false;
            foreach (var d in featureGroupWithConst)
            {
                var f = d.Key as Feature_PickOne;
                if (f.SelectedOption.OptionName != d.Value)
                {
                    isFeatureValueDifferent = true;
                    break;
                }
            }

            // Once anything differs, all four features are set, not only the ones that changed,
            // and the group is then sent on as one change.
            if (isFeatureValueDifferent)
            {
                foreach (var f in featureGroupWithConst)
                {
                    f.Key.SetOption(f.Value);
                }
                ApplyChangeFeatureGroup(featureGroupWithConst);
            }
        }

        /// <summary>
        /// Adds 11 rows with empty values in the order of DisplayKeyName. The constructor runs it
        /// once, after the feature check, on the FormDispInfo list of the file-path feature.
        /// </summary>
        private void InitialFormInfo()
        {
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_FORMID, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_COMMENT, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_COMPILERCLASSIFICATION, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_COMPILERVERSION, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_LANGUAGE, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_FORMATVERSION, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_HOPPER, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_VIRTUALPAPERSIZE, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_VIRTUALPAPERORIENTATION, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_PRINTPAPERSIZE, value = "" });
            NPDLFormFilePath.FormDispInfo.Add(new FormDisplayInfo() { name = Resources.IDS_FEATUREFORMGROUP_FORMNAME_PRINTPAPERORIENTATION, value = "" });
        }

        // Check the Form ID is valid or not.
        private static bool IsFormIDValid(char[] ID)
        {
            bool result = true;
            // The ID is built from the char array and cut at the first line break, NUL or carriage
            // return, so trailing padding after a NUL does not affect the match.
            string str = new string(ID);
            str = formatString(str);

            // The comparison is exact and case-sensitive.
            if (str != "CALTETIX PC-FORMEX Form Object")
            {
                result = false;
            }

            return result;
        }

        // Check the compatibility of papersize between printer and form file.
        // Ture: compatible, False: incompatible.
        private static bool CheckPaperSize(FormInfo formInfo)
        {
            // Checks the virtual size first and then whether the print size (and for postcards the
            // hopper) may go with it. A virtual size not listed, such as 10inch or the zero size
            // specification, is always refused.
            bool isValid = true;

            switch (formInfo.dwImPaperSize)
            {
                // A postcard form needs a postcard print size and must take paper from Tray1 or
                // Tray2. For example, a postcard form with Hopper_1 is refused.
                case NPDL_Form_PaperSize_Postcard:
                    {
                        if (formInfo.dwRePaperSize != NPDL_Form_PaperSize_Postcard)
                        {
                            isValid = false;
                            break;
                        }
                        // Any hopper value other than Tray1 or Tray2 is refused, Auto (zero)
                        // included.
                        if (!(formInfo.dwHopper == NPDL_Form_Hopper_Tray1 ||
                              formInfo.dwHopper == NPDL_Form_Hopper_Tray2))
                        {
                            isValid = false;
                            break;
                        }
                    }
                    break;
                case NPDL_Form_PaperSize_Letter:
                    {
                        if (formInfo.dwRePaperSize != NPDL_Form_PaperSize_Letter)
                        {
                            isValid = false;
                        }
                    }
                    break;
                case NPDL_Form_PaperSize_A5:
                    {
                        if (formInfo.dwRePaperSize != NPDL_Form_PaperSize_A5)
                        {
                            isValid = false;
                        }
                    }
                    break;
                // A virtual A4 may print on A4, A3, B4 or B5. Virtual A3 leaves out B5, virtual B5
                // leaves out A3, and virtual B4 allows the same four as A4. Example: virtual A3
                // with print B5 gives false.
                case NPDL_Form_PaperSize_A4:
                    {
                        switch (formInfo.dwRePaperSize)
                        {
                            case NPDL_Form_PaperSize_A4:
                            case NPDL_Form_PaperSize_A3:
                            case NPDL_Form_PaperSize_B4:
                            case NPDL_Form_PaperSize_B5:
                                break;
                            default:
                                isValid = false;
                                break;
                        }
                    }
                    break;
                case NPDL_Form_PaperSize_A3:
                    {
                        switch (formInfo.dwRePaperSize)
                        {
                            case NPDL_Form_PaperSize_A4:
                            case NPDL_Form_PaperSize_A3:
                            case NPDL_Form_PaperSize_B4:
                                break;
                            default:
                                isValid = false;
                                break;
                        }
                    }
                    break;
                case NPDL_Form_PaperSize_B5:
                    {
                        switch (formInfo.dwRePaperSize)
                        {
                            case NPDL_Form_PaperSize_B5:
                            case NPDL_Form_PaperSize_A4:
                            case NPDL_Form_PaperSize_B4:
                                break;
                            default:
                                isValid = false;
                                break;
                        }
                    }
                    break;
                case NPDL_Form_PaperSize_B4:
                    {
                        switch (formInfo.dwRePaperSize)
                        {
                            case NPDL_Form_PaperSize_A4:
                            case NPDL_Form_PaperSize_A3:
                            case NPDL_Form_PaperSize_B4:
                            case NPDL_Form_PaperSize_B5:
                                break;
                            default:
                                isValid = false;
                                break;
                        }
                    }
                    break;
                // Because only sizes listed here can pass, every virtual and print size that
                // reaches SetConst has an entry in dPaperSize.
                default:
                    isValid = false;
                    break;
            }
            return isValid;
        }

        // To insert the file option at option index 0.
        private static void InsertOption(string filePath)
        {
            // If the file is not existed in option list.
            if (!NPDLFormFilePath.Options.Contains(filePath))
            {
                // The list is capped at MAX_OPTION_COUNT. With 10 entries, the last (index 9) is
                // dropped before the new path goes to index 0, so the count stays at 10.
                if (NPDLFormFilePath.Options.Count == MAX_OPTION_COUNT)
                {
                    NPDLFormFilePath.Options.RemoveAt(MAX_OPTION_COUNT - 1);
                }
                NPDLFormFilePath.Options.Insert(0, filePath);
            }
            else
            {
                // An existing path is moved to the front instead of added again. Example: a path
                // at index 3 moves to 0 and entries 0–2 shift down by one; a path already at 0 is
                // left alone.
                if (NPDLFormFilePath.Options.IndexOf(filePath) > 0)
                {
                    NPDLFormFilePath.Options.Move(NPDLFormFilePath.Options.IndexOf(filePath), 0);
                }
            }
        }

        // Reset formInfo
        private static void ResetFormInfo()
        {
            // Check NPDLFormFilePath is null because application may call this method before initialize.
            if (NPDLFormFilePath == null)
            {
                return;
            }
            
            // Loop all formInfo name.
            FormDisplayInfo tmpFDI;
            // Walks indices 0 through 10, which relies on InitialFormInfo having added all 11
            // rows.
            for (int i = (int)DisplayKeyName.FormID; i < (int)DisplayKeyName.Max; ++i)
            {
                // The row is read, changed and assigned back through the indexer rather than
                // changed in place. If FormDisplayInfo is a struct, the read gives a copy and only
                // the write-back changes the list.
                tmpFDI = NPDLFormFilePath.FormDispInfo[i];
                tmpFDI.value = string.Empty;
                NPDLFormFilePath.FormDispInfo[i] = tmpFDI;
            }
        }

        /// <summary>
        /// Cuts the string at the first '\n', then at the first '\0', then at the first '\r'. Each
        /// cut removes everything from that point on, so the result ends just before the earliest
        /// of the three. Example: "ABC\0\0\0" becomes "ABC", and "AB\r\nC" becomes "AB".
        /// </summary>
        private static string formatString(string str)
        {
            int findIndex = str.IndexOf('\n');
            if (findIndex >= 0)
            { 
                str = str.Remove(findIndex); 
            }

            findIndex = str.IndexOf('\0');
            if (findIndex >= 0)
            {
                str = str.Remove(findIndex);
            }

            findIndex = str.IndexOf('\r');
            if (findIndex >= 0)
            {
                str = str.Remove(findIndex);
            }

            return str;
        }

        /// <summary>
        /// Fills all 11 rows from the form, whether or not it passed the paper check. Each coded
        /// field goes through a switch with a default resource string, so unknown codes still show
        /// text instead of leaving the old value.
        /// </summary>
        private static void ShowFormInfo(FormInfo formInfo)
        {
            // form ID
            string str = new string(formInfo.cID);
            str = formatString(str);
            SetFormInfoValue((int)DisplayKeyName.FormID, str);

            // comment
            str = new string(formInfo.cComment);
            str = formatString(str);
            SetFormInfoValue((int)DisplayKeyName.Comment, str);

            // virtual printer compiler classification
            switch (formInfo.dwFCType)
            {
                // A compiler type of zero gets one label; every other value gets the default
                // label.
                case 0x00:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_FORMINFO_TYPE;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_FORMINFO_TYPEDEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.CompilerType, str);

            // virtual printer compiler
            str = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",
                (formInfo.dwFCVer1 >> 16) & 0xFFFF,     // major
                (formInfo.dwFCVer1 & 0xFFFF),			// minor
            	(formInfo.dwFCVer2 >> 16) & 0xFFFF,		// patch
            	(formInfo.dwFCVer2 & 0xFFFF));			// beta
            SetFormInfoValue((int)DisplayKeyName.CompilerVer, str);

            // virtual printer compiler valided
            switch(formInfo.dwPrinterType)
            {
                case NPDL_Form_Printer_NPDL:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PRINTTYPE_NPDL;
                        break;
                    }
                case NPDL_Form_Printer_LEVEL2:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PRINTTYPE_LEVEL2;
                        break;
                    }
                case NPDL_Form_Printer_201PL:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PRINTTYPE_201PL;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PRINTTYPE_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.Language, str);

            // form file format
            str = string.Format("{0:D}.{1:D2}",
                (formInfo.dwFormatVer >> 16) & 0xFFFF,	// major
            	(formInfo.dwFormatVer & 0xFFFF));		// minor
            // Minor uses D2, so dwFormatVer = 0x00010005 shows as "1.05".
            SetFormInfoValue((int)DisplayKeyName.FormatVer, str);

            // hopper
            switch (formInfo.dwHopper)
            {
                // Zero matches Auto, so a form with no hopper bits set shows as auto. Values that
                // combine several listed bits fall to the default label.
                case NPDL_Form_Hopper_Auto:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_AUTO;
                        break;
                    }
                case NPDL_Form_Hopper_1:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER1;
                        break;
                    }
                case NPDL_Form_Hopper_2:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER2;
                        break;
                    }
                case NPDL_Form_Hopper_3:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER3;
                        break;
                    }
                case NPDL_Form_Hopper_4:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER4;
                        break;
                    }
                case NPDL_Form_Hopper_5:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER5;
                        break;
                    }
                case NPDL_Form_Hopper_6:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_HOPPER6;
                        break;
                    }
                case NPDL_Form_Hopper_Tray1:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_TRAY1;
                        break;
                    }
                case NPDL_Form_Hopper_Tray2:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_TRAY2;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_HOPPER_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.Hopper, str);

            // virtual paper size
            switch (formInfo.dwImPaperSize)
            {
                // This list goes beyond the sizes CheckPaperSize accepts (10inch, 15inch, the zero
                // size specification), so a form refused for its size still shows its size by
                // name.
                case NPDL_Form_PaperSize_Postcard:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_POSTCARD;
                        break;
                    }
                case NPDL_Form_PaperSize_Letter:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_LETTER;
                        break;
                    }
                case NPDL_Form_PaperSize_10inch:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_10INCH;
                        break;
                    }
                case NPDL_Form_PaperSize_15inch:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_15INCH;
                        break;
                    }
                case NPDL_Form_PaperSize_A5:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A5;
                        break;
                    }
                case NPDL_Form_PaperSize_A4:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A4;
                        break;
                    }
                case NPDL_Form_PaperSize_A3:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A3;
                        break;
                    }
                case NPDL_Form_PaperSize_B5:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_B5;
                        break;
                    }
                case NPDL_Form_PaperSize_B4:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_B4;
                        break;
                    }
                case NPDL_Form_PaperSize_SizeSpecification:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_SIZESPECIFICATION;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.VirtualSize, str);

            // virtual frame orientation
            switch (formInfo.cImOrient)
            {
                case NPDL_Form_Orientation_Portrait:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_PORTRAIT;
                        break;
                    }
                case NPDL_Form_Orientation_Landscape:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_LANDSCAPE;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.VirtualOrientation, str);

            // printer paper size
            switch (formInfo.dwRePaperSize)
            {
                // The print-side list also names A4X2 and B5X2. These are distinct values, so they
                // never match the A4 or B5 labels.
                case NPDL_Form_PaperSize_SizeSpecification:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_SIZESPECIFICATION;
                        break;
                    }
                case NPDL_Form_PaperSize_Postcard:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_POSTCARD;
                        break;
                    }
                case NPDL_Form_PaperSize_Letter:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_LETTER;
                        break;
                    }
                case NPDL_Form_PaperSize_10inch:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_10INCH;
                        break;
                    }
                case NPDL_Form_PaperSize_15inch:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_15INCH;
                        break;
                    }
                case NPDL_Form_PaperSize_A5:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A5;
                        break;
                    }
                case NPDL_Form_PaperSize_A4:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A4;
                        break;
                    }
                case NPDL_Form_PaperSize_A3:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A3;
                        break;
                    }
                case NPDL_Form_PaperSize_B5:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_B5;
                        break;
                    }
                case NPDL_Form_PaperSize_B4:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_B4;
                        break;
                    }
                case NPDL_Form_PaperSize_A4X2:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_A4x2;
                        break;
                    }
                case NPDL_Form_PaperSize_B5X2:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_B5x2;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_PAPERSIZE_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.PrintSize, str);

            // print frame orientation
            switch (formInfo.cReOrient)
            {
                case NPDL_Form_Orientation_Portrait:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_PORTRAIT;
                        break;
                    }
                case NPDL_Form_Orientation_Landscape:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_LANDSCAPE;
                        break;
                    }
                default:
                    {
                        str = Resources.IDS_FEATUREFORMGROUP_ORIENTATION_DEFAULT;
                        break;
                    }
            }
            SetFormInfoValue((int)DisplayKeyName.PrintOrientation, str);
        }

        // Set formInfo
        private static void SetFormInfoValue(int index, string value)
        {
            // Assumes the row at index exists, which holds only after InitialFormInfo; the
            // write-back works in the same way as in ResetFormInfo.
            var tmpFDI = NPDLFormFilePath.FormDispInfo[index];
            tmpFDI.value = value;
            NPDLFormFilePath.FormDispInfo[index] = tmpFDI;
        }

        /// <summary>
        /// Run once from the constructor after the feature check; SetConst needs all four tables,
        /// and the group map needs the feature fields already set.
        /// </summary>
        private void CreateDictionary()
        {
            // Creat papersize dictionary.
            CreatePaperSizeDictionary();

            // Create inputbin dictionary.
            CreateInputBinDictionary();

            // Create orientation dictionary.
            CreateOrientationDictionary();

            // Create feature group having const dictionary.
            CreateFeatureGroupWithConst();
        }

        private void CreateFeatureGroupWithConst()
        {
            // The four keys are fixed here with empty values; SetConst only overwrites the values,
            // so the key set, and with it the features the group change covers, never changes
            // after this.
            featureGroupWithConst = new Dictionary<Feature, string>();
            featureGroupWithConst.Add(InputBin, "");
            featureGroupWithConst.Add(OutputPaperSize, "");
            featureGroupWithConst.Add(MediaSize, "");
            featureGroupWithConst.Add(Orientation, "");
        }

        // Create paperSize dictionary
        private void CreatePaperSizeDictionary()
        {
            // Has exactly the seven sizes CheckPaperSize can accept, so the direct indexer lookups
            // in SetConst find a key after a passed check.
            dPaperSize = new Dictionary<uint, string>();
            dPaperSize.Add(NPDL_Form_PaperSize_Postcard, "JapanHagakiPostcard");
            dPaperSize.Add(NPDL_Form_PaperSize_Letter, "NorthAmericaLetter");
            dPaperSize.Add(NPDL_Form_PaperSize_A5, "ISOA5");
            dPaperSize.Add(NPDL_Form_PaperSize_A4, "ISOA4");
            dPaperSize.Add(NPDL_Form_PaperSize_A3, "ISOA3");
            dPaperSize.Add(NPDL_Form_PaperSize_B5, "JISB5");
            dPaperSize.Add(NPDL_Form_PaperSize_B4, "JISB4");
        }

        // Create inputBin dictionary
        private void CreateInputBinDictionary()
        {
            dInputBin = new Dictionary<uint, string>();
            // Several hopper codes share an option name: Auto, Hopper_5 and Hopper_6 all map to
            // "AutoTray", and Tray1 and Tray2 both map to "Manual".
            dInputBin.Add(NPDL_Form_Hopper_Auto, "AutoTray");
            dInputBin.Add(NPDL_Form_Hopper_1, "Tray1");
            dInputBin.Add(NPDL_Form_Hopper_2, "Tray2");
            dInputBin.Add(NPDL_Form_Hopper_3, "Tray3");
            dInputBin.Add(NPDL_Form_Hopper_4, "Tray4");
            dInputBin.Add(NPDL_Form_Hopper_5, "AutoTray");
            dInputBin.Add(NPDL_Form_Hopper_6, "AutoTray");
            dInputBin.Add(NPDL_Form_Hopper_Tray1, "Manual");
            dInputBin.Add(NPDL_Form_Hopper_Tray2, "Manual");
        }

        // Create orientation dictionary
        private void CreateOrientationDictionary()
        {
            // Only two orientation codes are known; any other byte leaves the Orientation feature
            // at its current option in SetConst.
            dOrientation = new Dictionary<byte, string>();
            dOrientation.Add(NPDL_Form_Orientation_Portrait, "Portrait");
            dOrientation.Add(NPDL_Form_Orientation_Landscape, "Landscape");
        }

        private static bool IsFileTypeRight(String filePath)
        {
            // Splits on every '.', and the last piece is taken as the extension. Example:
            // "forms\a.FN2" gives "fn2" after ToLower. A path with no dot gives the whole path,
            // and "dir.v\file" gives "v\file", so both fail.
            String[] tmpFilePath = filePath.Split('.');
            String FilenameExtension = tmpFilePath[tmpFilePath.Length - 1].ToLower();
            // Only the lower-case form is compared, so "FN2" and "Fn2" are accepted as well.
            if (FilenameExtension != "fn2")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
