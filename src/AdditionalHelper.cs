/*
 * Applies print-ticket limits in a printer extension UI, using static state shared across
 * instances. Nprint watches the paper size and the two N-up count features. On each selection
 * change it checks whether the paper size times the counts fits a fixed window in 1/60-inch units,
 * moves the counts to a pair that fits, and writes the computed total width and height as a
 * message on the N-up type feature. Its static helpers SettingNprintConstState and
 * ChangeOutputPaperSize disable options, and they depend on a constructor having registered the
 * features first. The two header/footer classes read a queue property and, when it is "ON", lock
 * all twelve annotation features; the second does so only when opened from an application, or when
 * the user is neither flagged admin nor named Administrator.
 */
using System;
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using PrinterExtensionLibrary.AdditionalHelper;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Nprintの設定が可能な用紙を指定のN値にするとき指定可能な最大、最小用紙サイズと出力される用紙サイズとの比較メソッド
    /// </summary>
    public class Nprint
    {      
        /// <summary>
        /// Every member of Nprint is static, so each constructor call replaces the features and
        /// remembered selections for all static methods. InfoMode only holds the resource format
        /// string between its load and the string.Format call in DisplayPaperInfo.
        /// </summary>
        private static string InfoMode;
        /// <summary>
        /// 用紙BOXでの入力用紙WIDTH 単位「1/60inch」
        /// </summary>
        private static int WidthInch = 0;
        /// <summary>
        /// 用紙BOXでの入力用紙HEIGHT  単位「1/60inch」 
        /// </summary>
        private static int HeightInch = 0;
        /// <summary>
        /// N-up判定で指定用紙サイズが変換可能か判定
        /// </summary>
        public static bool Flag = true;
        /// <summary>
        /// N-up判定でアプリケーションでの制限が有効かどうかを判定
        /// </summary>
        public static bool Flag_NPDLCF = false;
        /// <summary>
        /// 前回のNPrintNum1の選択値を保存しておくための変数
        /// </summary>
        private static string Num1Bak;
        /// <summary>
        /// 前回のNPrintNum2の選択値を保存しておくための変数
        /// </summary>
        private static string Num2Bak;
        /// <summary>
        /// N-up安全装置機能を有効にするアプリケーションのJobOutputPaperを保存しておくための変数
        /// </summary>
        private static string OutputPaperNameBak;
        /// <summary>
        /// These are filled by as-casts in RegisterAutoNPrintFeature, so a missing or differently
        /// typed feature is null, and later code dereferences them unchecked. Count option names
        /// are read as "Page_" plus one digit. N1 multiplies the page height and N2 the page width.
        /// </summary>
        public static NPrint_Feature NprintNum_1 { get; set; }
        public static NPrint_Feature NprintNum_2 { get; set; }
        public static NPrint_Feature Nprinttype { get; set; }
        public static Feature_PickOne PageMediaSize { get; set; }
        public static Feature_PickOne OutputPaperSize { get; set; }
        public static Feature_PickOne PageInputBin { get; set; }
        /// <summary>
        /// 選択中の用紙の幅 ,単位はミクロン
        /// </summary>
        private static int PapersizeWidth = 0;
        /// <summary>
        /// 選択中の用紙の高さ ,単位はミクロン
        /// </summary>
        private static int PapersizeHeight = 0;
        /// <summary>
        /// 情報フィールド上に表示する文字列 
        /// </summary>
       private static string Info = null;
        /// <summary>
        /// 表示する用紙幅の整数部分を保存しておくための変数
        /// </summary>
        private static int IntegerWidth = 0;
        /// <summary>
        /// 表示する用紙高さの整数部分を保存しておくための変数
        /// </summary>
        private static int IntegerHeight = 0;
        /// <summary>
        /// 表示する用紙幅の小数部分を保存しておくための変数
        /// </summary>
        private static string FractionWidth = null;
        /// <summary>
        /// 表示する用紙高さの小数部分を保存しておくための変数
        /// </summary>
        private static string FractionHeight = null;
        /// <summary>
        /// Schema names that ChangeOutputPaperSize accepts even when the paper's dimensions fall
        /// outside its size ranges.
        /// </summary>
        private static string[] m_NPDLCFFixedFormPaperSize = {"ISOA3","ISOA4","ISOA5","JISB4","JISB5","NorthAmericaLetter","JapanHagakiPostcard","ISOA3Rotated","ISOA4Rotated","ISOA5Rotated","JISB4Rotated","JISB5Rotated","NorthAmericaLetterRotated","JapanHagakiPostcardRotated","JapanDoubleHagakiPostcardRotated"};
        /// <summary>
        /// 変更されたプロパティが選択値に関するものか判定する
        /// </summary>
        /// <param name="propertyName">変更されたプロパティ名</param>
        private bool SelectedOptionChanged(String propertyName)
        {
            // Only selection or value notifications start a recalculation. Any other property
            // change from the watched features is ignored.
            return propertyName == "SelectedOption" || propertyName == "Value" || propertyName == "StringValue";
        }

        private void RegisterAutoNPrintFeature(FeatureCollection features)
        {
            PageMediaSize = features["PageMediaSize"] as Feature_PickOne;
            NprintNum_1 = features["JobNPrintNum1"] as NPrint_Feature;
            NprintNum_2 = features["JobNPrintNum2"] as NPrint_Feature;
            OutputPaperSize = features["JobOutputPaperSize"] as Feature_PickOne;
            Nprinttype = features["JobNPrintType"] as NPrint_Feature;
            PageInputBin = features["DocumentInputBin"] as Feature_PickOne;
            // Only paper size and the two counts are subscribed. Output paper size, N-up type and
            // input bin are stored but raise nothing here.
            PageMediaSize.PropertyChanged += PropertyChangedHandler;
            NprintNum_1.PropertyChanged += PropertyChangedHandler;
            NprintNum_2.PropertyChanged += PropertyChangedHandler;
        }

        private void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (SelectedOptionChanged(e.PropertyName))
            {
                // UpdateNPrintOption sets Flag to false while it assigns selections itself. If
                // those assignments notify back into this handler, no nested recalculation starts.
                // The output paper update below still runs on every qualifying change.
                if (Flag)
                    UpdateNPrintOption();
                UpdateOutPutPaperSize();
                // With both counts at 1 no N-up is in effect, so the size text left by
                // DisplayPaperInfo is cleared.
                if (NprintNum_1.SelectedOption.OptionName == "Page_1" && NprintNum_2.SelectedOption.OptionName == "Page_1")
                    Nprinttype.ErrorMsg = "";
            }
        }
        /// <summary>
        /// コンストラクタ　N-up関連のFeatureを登録し、現在のN値を保存する処理
        /// </summary>
        /// <param name="features">for pt</param>
        public Nprint(FeatureCollection features)
        {
            // A null collection leaves all static state as it was, including features from an
            // earlier instance.
            if (features == null)
                return;
             Flag_NPDLCF = true;
            RegisterAutoNPrintFeature(features);
            // The starting counts become the baseline that UpdateNPrintOption compares with to
            // tell which count the user changed.
            Num1Bak = NprintNum_1.SelectedOption.OptionName;
            Num2Bak = NprintNum_2.SelectedOption.OptionName;
        }

        /// <summary>
        /// N-up安全装置機能を有効にすると(Nprintの設定が出来る)設定に指定した用紙サイズがアプリケーションでの最大用紙サイズと最小用紙サイズの範囲に収まるか判定する
        /// </summary>
        /// <param name="papername">用紙サイズの名前</param>
        /// <param name="width">用紙BOX上での幅指定</param>
        /// <param name="height">用紙BOX上での高さ指定</param>
        /// <param name="nprintnum1">N値1</param>
        /// <param name="nprintnum2">N値2</param>
        /// <returns>指定した用紙サイズを設定可能であればtrue,設定不可能であればfalse</returns>
        public static bool CheckNPrintPossibility(string papername, int width, int height, string nprintnum1, string nprintnum2)
        {
            int nprint1 = 0;
            int nprint2 = 0;
            // Character 5 of a name like "Page_3" is the count digit, so only counts 1 to 9 parse.
            // A name shorter than six characters, or one with a non-digit there, throws.
            nprint1 = int.Parse(nprintnum1.Substring(5, 1));
            nprint2 = int.Parse(nprintnum2.Substring(5, 1));
            // Microns are converted to 1/60 inch and rounded up, with 25400 microns to the inch.
            // A4 at 210000 x 297000 microns gives width 497 and height 702.
            HeightInch = height * 60 % 25400 == 0 ? height * 60 / 25400 : (height * 60 / 25400) + 1;
            WidthInch = width * 60 % 25400 == 0 ? width * 60 / 25400 : (width * 60 / 25400) + 1;
            // Names in this list multiply their full page width and add 60 units once. Any other
            // name first drops 60 units from the page width before multiplying. A4 with N2 = 1
            // gives 497 + 60 = 557.
            if (papername == "ISOA1" || papername == "ISOA2" || papername == "ISOA3" || papername == "JISB4" || papername == "ISOA4" || papername == "JISB5" || papername == "ISOA5" || papername == "NorthAmericaLetter" || papername == "NorthAmericaLegal" || papername == "NorthAmericaTabloid" || papername == "JapanHagakiPostcard" || papername == "ISOA3Rotated" || papername == "ISOA4Rotated" || papername == "ISOA5Rotated" || papername == "B5_JIS_ROTATED" || papername == "B4_JIS_ROTATED" || papername == "NorthAmericaLetterRotated" || papername == "JapanHagakiPostcardRotated" || papername == "JapanDoubleHagakiPostcardRotated")
                WidthInch = (WidthInch * nprint2) + 60;
            else
                WidthInch = ((WidthInch - 60) * nprint2) + 60;
            HeightInch *= nprint1;

            // Width must fall in 390..1080 and height in 420..840, bounds inclusive. A4 at 1 x 1
            // gives 557 and 702 and passes. N1 = 2 makes the height 1404, so it fails. The results
            // stay in the shared WidthInch and HeightInch fields until the next call.
            if (WidthInch >= 390 && WidthInch <= 1080 && HeightInch >= 420 && HeightInch <= 840)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 現在の用紙サイズで指定できないN値を選択不可にする
        /// </summary>
        public static void SettingNprintConstState()
        {
            //プロパティバック内の用紙の値を取得
            GetPageSize();
            // GetPageSize has just refreshed these microns from the selected paper. They are
            // converted with the same round-up rule as in CheckNPrintPossibility.
            int Mheight = PapersizeHeight;
            int Mwidth = PapersizeWidth;
            //用紙サイズはミクロンなので　1/60inchに変換する
            Mheight = ((Mheight * 60) % 25400 == 0) ? ((Mheight * 60) / 25400) : (((Mheight * 60) / 25400) + 1);
            Mwidth = ((Mwidth * 60) % 25400 == 0) ? ((Mwidth * 60) / 25400) : (((Mwidth * 60) / 25400) + 1);
            int mwidth = 0;
            // This name list differs from the one in CheckNPrintPossibility. Names in it keep
            // their full width; any other paper loses 60 units, which gives the per-page width
            // measured against the limits.
            if (PageMediaSize.SelectedOption.OptionName == "ISOA3Rotated" || PageMediaSize.SelectedOption.OptionName == "B4_JIS_ROTATED"
                || PageMediaSize.SelectedOption.OptionName == "ISOA4Rotated" || PageMediaSize.SelectedOption.OptionName == "B5_JIS_ROTATED"
                || PageMediaSize.SelectedOption.OptionName == "ISOA5Rotated" || PageMediaSize.SelectedOption.OptionName == "NorthAmericaLetterRotated"
                || PageMediaSize.SelectedOption.OptionName == "JapanHagakiPostcardRotated" || PageMediaSize.SelectedOption.OptionName == "JapanDoubleHagakiPostcardRotated"
                || PageMediaSize.SelectedOption.OptionName == "ISOA3" || PageMediaSize.SelectedOption.OptionName == "JISB4"
                || PageMediaSize.SelectedOption.OptionName == "ISOA4" || PageMediaSize.SelectedOption.OptionName == "JISB5"
                || PageMediaSize.SelectedOption.OptionName == "ISOA5" || PageMediaSize.SelectedOption.OptionName == "NorthAmericaLetter"
                || PageMediaSize.SelectedOption.OptionName == "JapanHagakiPostcard")
            {
                mwidth = Mwidth;
            }
            else
            {
                mwidth = Mwidth - 60;
            }
            //用紙BOXで選択された用紙の大きさとエンジンで実際に出力できる用紙の大きさとの差分を調べる
            //1(for A->A' )
            int A_A = 840 / Mheight;
            // 840 / height is how many pages fit under the height ceiling. 1020 / width is how
            // many fit under the 1080 width ceiling minus the 60 units added once. Both match the
            // upper bounds in CheckNPrintPossibility. For A4: 840 / 702 = 1 and 1020 / 497 = 2.
            int B_B = 0;
            //2(for B->B')
            B_B = 1020 / mwidth;

            // A zero means even a single page exceeds a ceiling, so both whole count features are
            // locked and no per-option limits follow.
            if(B_B==0 || A_A == 0)
            {
               NprintNum_1.ConstState = ConstType.NotSelectable;
               NprintNum_2.ConstState = ConstType.NotSelectable;
               return;

            }
            // Each option whose index is at least the fitting count is disabled. For A4 that
            // leaves only index 0 of N1, and indices 0 and 1 of N2. This method only ever
            // disables, so states from earlier calls persist here.
            for (int index3 = A_A; index3 < NprintNum_1.Options.Count; index3++)
            {
                NprintNum_1.options[index3].ConstState = ConstType.NotSelectable;
            }
            for (int index4 = B_B; index4 < NprintNum_2.Options.Count; index4++)
            {
                NprintNum_2.options[index4].ConstState = ConstType.NotSelectable;
            }
            // Lower bounds, rounded up: 420 / height and 330 / width, where 330 is the 390 minimum
            // minus the 60 added units. For A4 both are 1.
            A_A = (420 % Mheight == 0) ? (420 / Mheight) : ((420 / Mheight) + 1);
            B_B = (330 % mwidth == 0) ? (330 / mwidth) : ((330 / mwidth) + 1);
            // Indices 1 through bound minus 2 are disabled, and index 0 is never touched here. A
            // bound of 1 or 2 disables nothing, as for A4, or for a 237 x 350 page where both
            // bounds are 2.
            for (int index1 = 1; index1 < A_A - 1; index1++)
            {
                NprintNum_1.options[index1].ConstState = ConstType.NotSelectable;
            }
            for (int index2 = 1; index2 < B_B - 1; index2++)
            {
                NprintNum_2.options[index2].ConstState = ConstType.NotSelectable;
            }
        }

        /// <summary>
        /// ページの設定から出力する用紙サイズの設定を自動で変更する
        /// </summary>
       public static void UpdateOutPutPaperSize()
        {
            // The current output choice is remembered for restoring later. An empty name or
            // NPrint_Output is remembered as SameAsPaperSize instead.
            if (OutputPaperSize.SelectedOption.OptionName != "")
            {
                 if(OutputPaperSize.SelectedOption.OptionName != "NPrint_Output")
                {
                OutputPaperNameBak = OutputPaperSize.SelectedOption.OptionName;
                }
                else
                {
                    OutputPaperNameBak = "SameAsPaperSize";
                }
            }
            else
            {
                OutputPaperNameBak = "SameAsPaperSize";
            }
            // The remembered choice is reselected, matched by schema name, only when both counts
            // are 1. Leaving N-up therefore switches NPrint_Output back to SameAsPaperSize.
            if (NprintNum_1.SelectedOption.OptionName == "Page_1" && NprintNum_2.SelectedOption.OptionName == "Page_1")
                {
                    OutputPaperSize.SelectedOption = OutputPaperSize.Options.Find
                        (X => X.SchemaOption.Name == OutputPaperNameBak);
                }
        }

        /// <summary>
        /// 選択中の用紙サイズの幅と高さを取得して保存しておく
        /// </summary>
        static void GetPageSize()
        {
            // Finds the option whose name equals the selected one and stores its size. If none
            // matches, the previous values remain, which are 0 before the first success.
            foreach (Option_PickOne option in PageMediaSize.Options)
            {
                //設定したい用紙のPrint schemaとpickone内でのプロパティを比較して一致したら、プロパティを読み込んで保存しておく
                if (option.OptionName == PageMediaSize.SelectedOption.OptionName)
                {
                    // The MediaSizeWidth and MediaSizeHeight properties are tried first. Any
                    // exception from reading or parsing them falls back to the typed option's
                    // micron values, which overwrite both fields even if the width had already
                    // parsed.
                    try
                    {
                        PapersizeWidth = int.Parse(option.SchemaOption.GetPropertyValue("MediaSizeWidth"));
                        PapersizeHeight = int.Parse(option.SchemaOption.GetPropertyValue("MediaSizeHeight"));
                    }
                    catch
                    {
                       Microsoft.Samples.Printing.PrinterExtension.Types.IPrintSchemaPageMediaSizeOption s = option.SchemaOption as Microsoft.Samples.Printing.PrinterExtension.Types.IPrintSchemaPageMediaSizeOption;
                        PapersizeWidth = (int)s.WidthInMicrons;
                        PapersizeHeight = (int)s.HeightInMicrons;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 設定された用紙サイズ × N値 が、現在の用紙設定での設定可能最大用紙サイズ内に収まっているか判定し
        /// 収まっていなければ、(1,1)ページになるよう設定 する
        /// </summary>
        void UpdateNPrintOption()
        {
            //プロパティバック内の用紙の値を取得
            GetPageSize();
            //NprintのCheckNPrintPossibiltyをして、指定の用紙サイズが現在選択されている用紙サイズで処理可能か確認する
     if (!CheckNPrintPossibility(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight, NprintNum_1.SelectedOption.OptionName, NprintNum_2.SelectedOption.OptionName))
       {
       // The pair does not fit, and the branch taken depends on which count differs from the last
       // accepted pair. If the baseline was 1 x 1, both counts are forced back to Page_1.
       if(Num1Bak == "Page_1" && Num2Bak == "Page_1")
        {      
                Num1Bak = "Page_1";
                Num2Bak = "Page_1";
                // Flag stays false across both assignments and is restored only at the end of the
                // method.
                Flag = false;
                NprintNum_2.SelectedOption = (NprintNum_2.Options.Find(X => X.SchemaOption.Name == "Page_1"));//doc
                Flag = false;
                NprintNum_1.SelectedOption = NprintNum_1.Options.Find(X => X.SchemaOption.Name == "Page_1");//pick
        }

        //Num1が変わっていた場合
       else if (Num1Bak != NprintNum_1.SelectedOption.OptionName)
        {
            // N1 changed: the new N1 is kept, and the other N2 options are tried in list order.
            // The first one that fits with N1 is selected, becomes part of the new baseline, and
            // its size is displayed.
            string secondOptname = NprintNum_2.SelectedOption.OptionName;
            foreach (Option_PickOne option in NprintNum_2.options)
            {
                if (option.OptionName != secondOptname)
                {
                    if (CheckNPrintPossibility(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight, NprintNum_1.SelectedOption.OptionName, option.OptionName))
                    {
                        Num1Bak = NprintNum_1.SelectedOption.OptionName;
                        Num2Bak = option.OptionName;
                        
                        Flag = false;
                        NprintNum_2.SelectedOption = NprintNum_2.Options.Find(X => X.SchemaOption.Name == option.OptionName);//doc
                        DisplayPaperInfo(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight,NprintNum_1.SelectedOption.OptionName, Num2Bak);
                        Flag = true;
                        return;
                    }
                }
            }
            // No N2 fits the new N1, so only N1 returns to Page_1. N2 and its baseline stay as
            // they were.
            Num1Bak = "Page_1";
            Flag = false;
            NprintNum_1.SelectedOption = NprintNum_1.Options.Find(X => X.SchemaOption.Name == "Page_1");//pick
        
        }

        //Num2が変わっていた場合
        else if (Num2Bak != NprintNum_2.SelectedOption.OptionName)
        {
            // N2 changed: the mirror case, which keeps the new N2 and searches the other N1
            // options for the first fit.
            string firstOptname = NprintNum_1.SelectedOption.OptionName;
            foreach (Option_PickOne option in NprintNum_1.options)
            {
                if (option.OptionName != firstOptname)
                {
                    if (CheckNPrintPossibility(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight, option.OptionName, NprintNum_2.SelectedOption.OptionName))
                    {
                        Num1Bak = option.OptionName;
                        Num2Bak = NprintNum_2.SelectedOption.OptionName;
                      
                        Flag = false;
                        NprintNum_1.SelectedOption = NprintNum_1.Options.Find(X => X.SchemaOption.Name == option.OptionName);//pick
                        DisplayPaperInfo(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight, Num1Bak, NprintNum_2.SelectedOption.OptionName);
                        Flag = true;
                        return;
                    }
                }
            }
            // No N1 fits the new N2, so only N2 returns to Page_1.
            Num2Bak = "Page_1";
            Flag = false;
            NprintNum_2.SelectedOption = (NprintNum_2.Options.Find(X => X.SchemaOption.Name == "Page_1"));//doc
        }
        }
       else
        {
            // The pair fits, so it becomes the new baseline and its total size is displayed.
            Num1Bak = NprintNum_1.SelectedOption.OptionName;
            Num2Bak = NprintNum_2.SelectedOption.OptionName;
            DisplayPaperInfo(PageMediaSize.SelectedOption.OptionName, PapersizeWidth, PapersizeHeight, Num1Bak, Num2Bak);
        }
        // Reached on every path except the successful searches, which reset Flag and return early.
        // If the pair does not fit but matches a baseline other than 1 x 1, as after a paper size
        // change, no count is adjusted.
        Flag = true;
        }

        /// <summary>
        /// n-upを有効にするか判定するために指定した用紙サイズ×N値がどの程度余裕があるかを表示する
        /// </summary>
        /// <param name="papername">用紙サイズの名前</param>
        /// <param name="width">用紙BOX上での幅指定</param>
        /// <param name="height">用紙BOX上での高さ指定</param>
        /// <param name="nprintnum1">N値1</param>
        /// <param name="nprintnum2">N値2</param>
        public static  void DisplayPaperInfo(string papername, int width, int height, string nprintnum1, string nprintnum2)
        {
            int nprint1 = 0;
            int nprint2 = 0;
            // Count digits are parsed exactly as in CheckNPrintPossibility.
            nprint1 = Int32.Parse(nprintnum1.Substring(5, 1));
            nprint2 = Int32.Parse(nprintnum2.Substring(5, 1));
            int Iwidth = width;
            int Iheight = height;
            //ページの最小値は0.5inch 以下の端数を切り捨て、なければ無視
            int t = Iwidth % 12700;
            int tt = Iheight % 12700;
            // A remainder over a half-inch multiple (12700 microns) of at most 424 microns is
            // dropped. That is just over one 1/60-inch step of 423.3 microns, so the round-up
            // below does not add a step for it. A4 width 210000 leaves 6800 and is kept.
            if ((t != 0) && t <= 424)
            {
                Iwidth -= t;
            }
            if ((tt != 0) && tt <= 424)
            {
                Iheight -= tt;
            }
            //定形外の用紙は幅から1inch分を差し引く
            if (!(papername == "ISOA1" || papername == "ISOA2" || papername == "ISOA3" || papername == "JISB4" || papername == "ISOA4" || papername == "JISB5" || papername == "ISOA5" || papername == "NorthAmericaLetter" || papername == "NorthAmericaLegal" || papername == "NorthAmericaTabloid" || papername == "JapanHagakiPostcard" || papername == "ISOA3Rotated" || papername == "B4_JIS_ROTATED" || papername == "ISOA4Rotated" || papername == "B5_JIS_ROTATED" || papername == "ISOA5Rotated" || papername == "NorthAmericaLetterRotated" || papername == "JapanHagakiPostcardRotated" || papername == "JapanDoubleHagakiPostcardRotated"))
                Iwidth -= 25400;
            //ミクロンで指定された用紙の大きさを1/60inch単位に変換
            Iwidth = ((Iwidth * 60) % 25400 == 0) ? ((Iwidth * 60) / 25400) : (((Iwidth * 60) / 25400) + 1);

            // Both sides are now in 1/60 inch, rounded up. A4 gives 497 x 702.
            Iheight = ((Iheight * 60) % 25400 == 0) ? ((Iheight * 60) / 25400) : (((Iheight * 60) / 25400) + 1);
           int sw = 0;

            //指定した用紙サイズ×N値
            sw = Iwidth;
            // The total width is pages times width plus 60 units, split into whole inches and a
            // remainder in 1/60 inch. A4 at N2 = 1: 557 gives 9 inches with remainder 17.
            Iwidth = (Iwidth * nprint2 + 60) / 60;
            sw = (sw* nprint2 + 60) % 60;
            //小数点の計算 分母を6に統一
            if (sw != 0)
            {
                // The remainder becomes sixths, rounded up, so 17 gives 102 / 60 rounded up = 2.
                // Any remainder above 50 reaches 6.
                if ((sw * 6 % 60) == 0)
                {
                    sw = sw * 6 / 60;
                }
                else
                {
                    sw = sw * 6 / 60 + 1;
                }
            }

            // The sixths are reduced for display: 2 and 4 become thirds, 3 becomes a half, 1 and 5
            // stay as sixths, 6 carries into the next inch, and 0 shows no fraction. A4 therefore
            // reads 9 and 1/3.
            switch (sw)
            {
                case 1:
                case 5: IntegerWidth = Iwidth; FractionWidth = string.Format("{0}/6", sw); break;
                case 2:
                case 4: IntegerWidth = Iwidth; FractionWidth = string.Format("{0}/3", sw / 2); break;
                case 3: IntegerWidth = Iwidth; FractionWidth = "1/2"; break;

                case 6: Iwidth = Iwidth + 1; IntegerWidth = Iwidth; FractionWidth = ""; break;
                default: IntegerWidth = Iwidth; FractionWidth = ""; break;
                 }
            
            // Height gets no 60-unit addition: pages times height, split into inches and a
            // remainder in 1/60 inch.
            sw = Iheight;
            Iheight = Iheight * nprint1 / 60;
            sw = sw * nprint1 % 60;
            //小数点計算 分母を2に統一

            if (sw == 0)
            {
                IntegerHeight = Iheight;
                FractionHeight = "";
            }
            else if (sw > 30)
            {
                // The height fraction snaps to halves: a remainder of 1..30 shows 1/2, and one
                // above 30 rounds up to the next inch. A4 at N1 = 1: 702 is 11 inches remainder
                // 42, so it shows 12.
                Iheight = Iheight + 1;
                IntegerHeight = Iheight;
                FractionHeight = "";
            }
            else
            {
                IntegerHeight = Iheight;
                FractionHeight = "1/2";
            }
            //UIに表示する文章の作成
            InfoMode = Microsoft.Samples.Printing.PrinterExtension.Properties.Resources.IDS_WARNING_215;
            // The resource format receives integer width, width fraction, integer height and
            // height fraction as arguments 0 to 3. The text is published as the N-up type
            // feature's error message.
            Info = string.Format(InfoMode, IntegerWidth, FractionWidth, IntegerHeight, FractionHeight);
            Nprinttype.ErrorMsg = Info;  
          
        }

        /// <summary>
        /// 現在指定されている用紙サイズに応じて、出力用紙サイズを最適化する
        /// </summary>
        public static void ChangeOutputPaperSize()
        {
            bool isFixedFormPaper = false;
            int nWidth = 0;
            int nHeight = 0;
            try
            {
                // Reads the selected paper directly, not through the shared size fields, with the
                // same fallback to typed micron values as GetPageSize.
                nWidth = int.Parse(PageMediaSize.SelectedOption.SchemaOption.GetPropertyValue("MediaSizeWidth"));
                nHeight = int.Parse(PageMediaSize.SelectedOption.SchemaOption.GetPropertyValue("MediaSizeHeight"));
            }
            catch
            {
                Microsoft.Samples.Printing.PrinterExtension.Types.IPrintSchemaPageMediaSizeOption s = PageMediaSize.SelectedOption.SchemaOption as Microsoft.Samples.Printing.PrinterExtension.Types.IPrintSchemaPageMediaSizeOption;
                nWidth = (int)s.WidthInMicrons;
                nHeight = (int)s.HeightInMicrons;
            }
            // Both ranges are exclusive, and a width or a height inside its range is enough.
            // Otherwise the schema name must appear in m_NPDLCFFixedFormPaperSize.
            if ((nWidth > 71965 && nWidth < 165100) || (nHeight > 59265 && nHeight < 177800))
                isFixedFormPaper = true;
            else
            {
                for (int i = 0; i < m_NPDLCFFixedFormPaperSize.Length; i++)
                {
                    if (m_NPDLCFFixedFormPaperSize[i] == PageMediaSize.SelectedOption.SchemaOption.Name)
                    {
                        isFixedFormPaper = true;
                        break;
                    }
                }
            }

            // Applies only when the paper qualifies and N1 is Page_1; N2 is not consulted.
            if (isFixedFormPaper && NprintNum_1.SelectedOption.OptionName == "Page_1")
            {
                if (OutputPaperSize.SelectedOption.OptionName == "SameAsPaperSize")
                {
                    OutputPaperSize.SelectedOption = OutputPaperSize.Options.Find
                        (X => X.SchemaOption.Name == "NorthAmerica15x11");
                }

                Option_PickOne target = OutputPaperSize.Options.Find(
                           delegate(Option_PickOne option)
                           {
                               return option.SchemaOption.Name == "SameAsPaperSize";
                           }
                        );
                // The output choice moves from SameAsPaperSize to NorthAmerica15x11 before
                // SameAsPaperSize is disabled. If another output was already selected, only the
                // disabling happens.
                target.ConstState = ConstType.NotSelectable;

            }
        }
    }


   /// <summary>
    /// Feature AnnotationHeaderFooterAETAB1Setting
    /// </summary>

public class AnnotationHeaderFooterAE
    {
        /// <summary>
        /// Static like Nprint's members, so the last constructed instance's features and limit
        /// value are what HeaderFooterSetting uses.
        /// </summary>
        public static Feature_PickOne jobAnnotationFontColor { get; set; }
        public static Feature_PickOne jobAnnotationFontSize { get; set; }
        public static Feature_PickOne jobAnnotationBold { get; set; }
        public static Feature_PickOne jobAnnotationItalic { get; set; }
        public static Feature_String jobAnnotationFont { get; set; }
        public static Feature_PickOne jobAnnotationComputerName { get; set; }
        public static Feature_PickOne jobAnnotationLoginUserName { get; set; }
        public static Feature_PickOne jobAnnotationUserID { get; set; }
        public static Feature_PickOne jobAnnotationDocumentName { get; set; }
        public static Feature_PickOne jobAnnotationPageNumber { get; set; }
        public static Feature_PickOne jobAnnotationDate { get; set; }
        public static Feature_PickOne jobAnnotationTime { get; set; }
        /// <summary>
        /// Raw value of the queue property Config:HeaderFooterLimit. Only the exact, case-sensitive
        /// string "ON" enables the lock.
        /// </summary>
        public static string headfootlimit_set { get; set; }

        private bool RegisterFeature(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            jobAnnotationFontColor = features["JobAnnotationFontColor"] as Feature_PickOne;
            jobAnnotationFontSize = features["JobAnnotationFontSize"] as Feature_PickOne;
            jobAnnotationBold = features["JobAnnotationBold"] as Feature_PickOne;
            jobAnnotationItalic = features["JobAnnotationItalic"] as Feature_PickOne;
            jobAnnotationFont = features["JobAnnotationFont"] as Feature_String;
            jobAnnotationComputerName = features["JobAnnotationComputerName"] as Feature_PickOne;
            jobAnnotationLoginUserName = features["JobAnnotationLoginUserName"] as Feature_PickOne;
            jobAnnotationUserID = features["JobAnnotationUserID"] as Feature_PickOne;
            jobAnnotationPageNumber = features["JobAnnotationPageNumber"] as Feature_PickOne;
            jobAnnotationDate = features["JobAnnotationDate"] as Feature_PickOne;
            jobAnnotationTime = features["JobAnnotationTime"] as Feature_PickOne;
            jobAnnotationDocumentName = features["JobAnnotationDocumentName"] as Feature_PickOne;
            headfootlimit_set = propertyBagHelper.GetQueuePropertyValueByString("Config:HeaderFooterLimit", PropertyBagHelper.DATATYPE.String);
            // Fields are assigned before this check, so after a failure the features that were
            // found stay set and the missing ones are null.
            if (jobAnnotationFontColor == null || jobAnnotationFontSize == null || jobAnnotationFont == null || jobAnnotationBold == null || jobAnnotationItalic == null || jobAnnotationComputerName == null || jobAnnotationLoginUserName == null || jobAnnotationUserID == null || jobAnnotationPageNumber == null || jobAnnotationDate == null || jobAnnotationTime == null || jobAnnotationDocumentName == null)
                return false;
            return true;
        }

        /// <summary>
        /// コンストラクタ　ヘッダフッターのFeatureを登録し制限を適用する
        /// </summary>
        /// <param name="features">for pt</param>
        public AnnotationHeaderFooterAE(FeatureCollection features,PropertyBagHelper propertyBagHelper)
        {
            // A null argument or a missing feature leaves the lock unapplied.
            if (features == null || propertyBagHelper == null )
                return;
           
            //Feature取得失敗の場合
            if (!RegisterFeature(features, propertyBagHelper))
                return;
            HeaderFooterSetting();
        }
        
        /// <summary>
        /// ヘッダフッター制限処理
        /// </summary>
        public static void HeaderFooterSetting()
        {
            // Ten features get ConstState and Bold and Italic get ToggleConstState, all set to
            // NotSelectable. This method never re-enables them and needs every field to be
            // non-null.
            if (headfootlimit_set == "ON")
            {
                jobAnnotationFontColor.ConstState = ConstType.NotSelectable;
                jobAnnotationFontSize.ConstState = ConstType.NotSelectable;
                jobAnnotationFont.ConstState = ConstType.NotSelectable;
                jobAnnotationComputerName.ConstState = ConstType.NotSelectable;
                jobAnnotationLoginUserName.ConstState = ConstType.NotSelectable;
                jobAnnotationUserID.ConstState = ConstType.NotSelectable;
                jobAnnotationPageNumber.ConstState = ConstType.NotSelectable;
                jobAnnotationDate.ConstState = ConstType.NotSelectable;
                jobAnnotationTime.ConstState = ConstType.NotSelectable;
                jobAnnotationDocumentName.ConstState = ConstType.NotSelectable;
                jobAnnotationBold.ToggleConstState = ConstType.NotSelectable;
                jobAnnotationItalic.ToggleConstState = ConstType.NotSelectable;
            }
        }
    }

    /// <summary>
    /// AnnotationHeaderFooterクラスの定義。
    /// </summary>
    public class AnnotationHeaderFooter
    {
        /// <summary>
        /// Same features and registration as AnnotationHeaderFooterAE, plus details about who
        /// opened the UI, which decide whether the lock applies.
        /// </summary>
        public static Feature_PickOne jobAnnotationFontColor { get; set; }
        public static Feature_PickOne jobAnnotationFontSize { get; set; }
        public static Feature_PickOne jobAnnotationBold { get; set; }
        public static Feature_PickOne jobAnnotationItalic { get; set; }
        public static Feature_String jobAnnotationFont { get; set; }
        public static Feature_PickOne jobAnnotationComputerName { get; set; }
        public static Feature_PickOne jobAnnotationLoginUserName { get; set; }
        public static Feature_PickOne jobAnnotationUserID { get; set; }
        public static Feature_PickOne jobAnnotationDocumentName { get; set; }
        public static Feature_PickOne jobAnnotationPageNumber { get; set; }
        public static Feature_PickOne jobAnnotationDate { get; set; }
        public static Feature_PickOne jobAnnotationTime { get; set; }
        public static string headfootlimit_set { get; set; }
        /// <summary>
        /// Set only after registration succeeds. Otherwise they keep values from an earlier
        /// instance, which start as false and null.
        /// </summary>
        public static bool isFromApp;
        public static bool isAdmin;
        public static string userName;
        private bool RegisterFeature(FeatureCollection features, PropertyBagHelper propertyBagHelper)
        {
            jobAnnotationFontColor = features["JobAnnotationFontColor"] as Feature_PickOne;
            jobAnnotationFontSize = features["JobAnnotationFontSize"] as Feature_PickOne;
            jobAnnotationBold = features["JobAnnotationBold"] as Feature_PickOne;
            jobAnnotationItalic = features["JobAnnotationItalic"] as Feature_PickOne;
            jobAnnotationFont = features["JobAnnotationFont"] as Feature_String;
            jobAnnotationComputerName = features["JobAnnotationComputerName"] as Feature_PickOne;
            jobAnnotationLoginUserName = features["JobAnnotationLoginUserName"] as Feature_PickOne;
            jobAnnotationUserID = features["JobAnnotationUserID"] as Feature_PickOne;
            jobAnnotationPageNumber = features["JobAnnotationPageNumber"] as Feature_PickOne;
            jobAnnotationDate = features["JobAnnotationDate"] as Feature_PickOne;
            jobAnnotationTime = features["JobAnnotationTime"] as Feature_PickOne;
            jobAnnotationDocumentName = features["JobAnnotationDocumentName"] as Feature_PickOne;
            headfootlimit_set = propertyBagHelper.GetQueuePropertyValueByString("Config:HeaderFooterLimit",PropertyBagHelper.DATATYPE.String);
            if (jobAnnotationFontColor == null || jobAnnotationFontSize == null || jobAnnotationFont == null || jobAnnotationBold == null || jobAnnotationItalic == null || jobAnnotationComputerName == null || jobAnnotationLoginUserName == null || jobAnnotationUserID == null || jobAnnotationPageNumber == null || jobAnnotationDate == null || jobAnnotationTime == null || jobAnnotationDocumentName == null)
                return false;
            return true;
        }

        /// <summary>
        /// コンストラクタ　ヘッダフッターのFeatureを登録し制限を適用する
        /// </summary>
        /// <param name="features">for pt</param>
        public AnnotationHeaderFooter(FeatureCollection features,PropertyBagHelper propertyBagHelper,bool isAppOpen,bool isAdministrators,string username)
        {
            if (features == null || propertyBagHelper == null)
                return;
            //Feature取得失敗の場合
            if (!RegisterFeature(features, propertyBagHelper))
                return;
            isFromApp = isAppOpen;
            isAdmin = isAdministrators;
            userName = username;
            // Runs once per successful construction. A later call to HeaderFooterSetting uses
            // whatever static values are current.
            HeaderFooterSetting();
        }
        
        /// <summary>
        /// ヘッダフッター制限処理
        /// </summary>
        public static void HeaderFooterSetting()
        {
            //ヘッダフッターONの場合
            if (headfootlimit_set == "ON")
            {
                // Opened from an application, the limit always applies. Otherwise it applies only
                // when isAdmin is false and the user name is not exactly "Administrator".
                if (isFromApp || (!isFromApp && !isAdmin && userName != "Administrator"))
                {
                    // The same twelve locks as in AnnotationHeaderFooterAE.
                    jobAnnotationFontColor.ConstState = ConstType.NotSelectable;
                    jobAnnotationFontSize.ConstState = ConstType.NotSelectable;
                    jobAnnotationFont.ConstState = ConstType.NotSelectable;
                    jobAnnotationComputerName.ConstState = ConstType.NotSelectable;
                    jobAnnotationLoginUserName.ConstState = ConstType.NotSelectable;
                    jobAnnotationUserID.ConstState = ConstType.NotSelectable;
                    jobAnnotationPageNumber.ConstState = ConstType.NotSelectable;
                    jobAnnotationDate.ConstState = ConstType.NotSelectable;
                    jobAnnotationTime.ConstState = ConstType.NotSelectable;
                    jobAnnotationDocumentName.ConstState = ConstType.NotSelectable;
                    jobAnnotationBold.ToggleConstState = ConstType.NotSelectable;
                    jobAnnotationItalic.ToggleConstState = ConstType.NotSelectable;
                }
            }
        }

    }
}
