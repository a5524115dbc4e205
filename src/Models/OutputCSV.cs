/*
 * Writes camera data and report sections to a CSV file the user picks. Every public export takes
 * the same path: it opens a save dialog with its own default file name, builds the whole text in a
 * StringBuilder with every field quoted by a local helper, and then writes it in one go as
 * Shift_JIS, replacing any existing file. Each export returns true only when the file was written.
 * Cancelling the dialog, or a SystemException while building or writing, gives false. The private
 * helpers turn lengths and flags into mark characters and turn null into an empty string.
 */
using CameraLogAnalysisAssistTool.ViewModels;
using CameraLogAnalysisAssistTool.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CameraLogAnalysisAssistTool.Models;

/// <summary>
/// Static helpers only; no state is kept between calls, so each export stands on its own.
/// </summary>
public class OutputCSV
{
    /// <summary>
    /// CSV出力機能
    /// </summary>
    /// <param name="cameraProduct">カメラ製品情報(ViewModel)</param>
    /// <returns></returns>
    public static bool ProductInfoOutPut(List<CameraProductInfoViewModel> cameraProduct)
    {
        // Stays false unless the write below completes, so false covers both a cancelled dialog
        // and a failed export and the caller cannot tell them apart.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "CameraProduct.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                // The whole CSV is built in memory before the file is opened, so an exception
                // while building leaves any existing file at that path untouched.
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";
                // wrappedHeader doubles each embedded quote and wraps the value in quotes, so
                // commas, quotes and line breaks stay inside one field; for example 6"lens becomes
                // "6""lens". A null value throws inside it, and the catch below turns that into a
                // false result. Header row: 18 columns, each followed by a comma except the last.
                csv.Append(wrappedHeader(Resources.ProductHeader_Error) + ",");                         //Error
                csv.Append(wrappedHeader(Resources.ProductHeader_LinkUpDown) + ",");                    //LinkUpDown
                csv.Append(wrappedHeader(Resources.ProductHeader_Warning) + ",");                       //Warning
                csv.Append(wrappedHeader(Resources.ProductHeader_Boothist) + ",");   //BootHistory
                csv.Append(wrappedHeader(Resources.ProductHeader_CamName) + ",");    //CameraName
                csv.Append(wrappedHeader(Resources.ProductHeader_IpAddress) + ",");                     //IpAddress
                csv.Append(wrappedHeader(Resources.ProductHeader_CamVersion) + ",");                    //Version
                csv.Append(wrappedHeader(Resources.ProductHeader_CamVersion_1stLoder) + ",");           //1st Loader
                csv.Append(wrappedHeader(Resources.ProductHeader_CamVersion_u_boot) + ",");             //Version(u-boot)
                csv.Append(wrappedHeader(Resources.ProductHeader_CamVersion_u_Safe) + ",");                //Version(u-safe)
                csv.Append(wrappedHeader(Resources.ProductHeader_SerialNo) + ",");                      //SerialNo
                csv.Append(wrappedHeader(Resources.ProductHeader_makeDate) + ",");                      //MakeDate
                csv.Append(wrappedHeader(Resources.ProductHeader_BootCount) + ",");                     //BootCount
                csv.Append(wrappedHeader(Resources.ProductHeader_ActiveTime) + ",");                    //ActiveTime
                csv.Append(wrappedHeader(Resources.ProductHeader_CpuLoad) + ",");    //CpuLoad
                csv.Append(wrappedHeader(Resources.ProductHeader_MacAddress) + ",");                    //MacAddress
                csv.Append(wrappedHeader(Resources.ProductHeader_TimeStamp) + ",");        //TimeStamp
                csv.Append(wrappedHeader(Resources.ProductHeader_FilePath));                            //FilePath
                // Ends the header row; the row loop below must write the same 18 columns in the
                // same order, so adding or moving a column means changing both blocks together.
                csv.AppendLine();

                // Only rows with IsItemSelect set to true are exported; when none are ticked the
                // file holds just the header row.
                foreach (CameraProductInfoViewModel item in cameraProduct)
                {
                    if (item.IsItemSelect.Value == true)
                    {
                        // The four mark columns go through ChackMaru: a non-empty identifier
                        // string gives ○ and an empty one gives an empty quoted field, e.g. an
                        // ErrorIdent of length 3 writes "○".
                        csv.Append(wrappedHeader(ChackMaru(item.ErrorIdent.Value.Length)) + ",");       //Error
                        csv.Append(wrappedHeader(ChackMaru(item.LinkIdent.Value.Length)) + ",");        //LinkUpDown
                        csv.Append(wrappedHeader(ChackMaru(item.WarningIdent.Value.Length)) + ",");    //Warning
                        csv.Append(wrappedHeader(ChackMaru(item.BoothistIdent.Value.Length)) + ",");   //BootHistory
                        // Some values are read through .Value.Item and others straight from
                        // .Value; either way, the column position here must match the header text
                        // above.
                        csv.Append(wrappedHeader(item.ProductName.Value.Item) + ",");                   //ProductName
                        csv.Append(wrappedHeader(item.IpAddress.Value) + ",");                          //IpAddress
                        csv.Append(wrappedHeader(item.CamVersion.Value.Item) + ",");                    //Version
                        csv.Append(wrappedHeader(item.CamVersion1stLoder.Value.Item) + ",");            //Version(1st Loader)
                        csv.Append(wrappedHeader(item.CamVersionUboot.Value.Item) + ",");               //Version(Uboot)
                        csv.Append(wrappedHeader(item.CamVersionSafe.Value.Item) + ",");                //Version(u-safe)
                        csv.Append(wrappedHeader(item.SerialNumber.Value.Item) + ",");                  //SerialNo
                        csv.Append(wrappedHeader(item.ProductDate.Value.Item) + ",");                   //MakeDate
                        // BootCount and the following plain .Value fields are written as is; any
                        // of them being null makes wrappedHeader throw and the whole export return
                        // false.
                        csv.Append(wrappedHeader(item.BootCount.Value) + ",");                          //BootCount
                        csv.Append(wrappedHeader(item.CamActiveTime.Value.Item) + ",");                 //ActiveTime
                        csv.Append(wrappedHeader(item.CamCpu.Value.CpuLoadData) + ",");                 //CpuLoad
                        csv.Append(wrappedHeader(item.MacAddress.Value) + ",");                         //MacAddress
                        csv.Append(wrappedHeader(item.TimeStamp.Value) + ",");                          //TimeStamp
                        csv.Append(wrappedHeader(item.FilePath.Value));                                 //FilePath
                        csv.AppendLine();
                    }
                }

                // Second argument false overwrites the file instead of appending, and the text is
                // encoded as Shift_JIS; the using block closes the file even if the write throws.
                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // WriteLine adds one more line break after the text, whose last row already
                    // ends with AppendLine.
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                // The message goes only to the console; the caller sees nothing but the false
                // result.
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// CSV出力機能(立ち上がり履歴用)
    /// </summary>
    /// <param name="cameraBootHistory">カメラ製品情報履歴(ViewModel)</param>
    /// <returns></returns>
    public static bool BootInfoOutPut(List<CameraBootHistoryViewModel> cameraBootHistory)
    {
        // Same dialog, build and write steps as ProductInfoOutPut, with its own default file name
        // and a seven-column layout.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "CameraBoot.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";
                // Header row of seven columns; the loop below fills them in the same order, with
                // the last column written without a trailing comma.
                csv.Append(wrappedHeader(Resources.BootHeader_Mark) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_CamName) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_IPAddress) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_Day) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_ErrorLevel) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_ErrorDetail) + ",");
                csv.Append(wrappedHeader(Resources.BootHeader_FactorDetail));
                csv.AppendLine();


                // Unlike ProductInfoOutPut there is no selection check, so every history row in
                // the list is exported.
                foreach (CameraBootHistoryViewModel item in cameraBootHistory)
                {
                    // The first column and the fifth column both reuse ChackMaru: a non-empty
                    // IsMark or BootFactor string gives ○, an empty one gives an empty field.
                    csv.Append(wrappedHeader(ChackMaru(item.IsMark.Value.Length)) + ",");      //Mark
                    // Camera name and IP address are read from the row's CamProductinfo, so a null
                    // CamProductinfo.Value throws here and the export returns false.
                    csv.Append(wrappedHeader(item.CamProductinfo.Value.ProductName.Item) + ",");      //カメラ名
                    csv.Append(wrappedHeader(item.CamProductinfo.Value.IpAddress) + ",");           //IPアドレス
                    csv.Append(wrappedHeader(item.StartupDate.Value) + ",");
                    csv.Append(wrappedHeader(ChackMaru(item.BootFactor.Value.Length)) + ",");  //起動要因
                    // Only the Main text of Factor and FactorDetail is exported.
                    csv.Append(wrappedHeader(item.Factor.Value.Main) + ",");                 //ファクター
                    csv.Append(wrappedHeader(item.FactorDetail.Value.Main));                          //ファクターの詳細
                    csv.AppendLine();
                }

                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }


    /// <summary>
    /// チェックマークの付与
    /// </summary>
    /// <param name="length">文字数</param>
    /// <returns></returns>
    private static string ChackMaru(int length)
    {
        // Any positive length gives ○ and zero gives an empty string; a string Length is never
        // negative, so these are the only two outcomes.
        string ret = "";

        if (length > 0)
        {
            ret = "○";
        }

        return ret;
    }

    /// <summary>
    /// CSV出力機能(立ち上がり用)
    /// </summary>
    public static bool ReortBootOutPut(List<ReportMasterViewModel> cameraProduct, List<ReportMasterViewModel> cameraReboot
                                                        , List<ReportMasterViewModel> cameraPowerOff, List<ReportMasterViewModel> cameraFactor
                                                        , List<ReportMasterViewModel> cameraFactorCgi, string viewData, string dealData)
    {
        // Builds a report as vertical sections in a fixed order: basic info, reboot, last
        // power-off, boot message and boot factor, then the view and deal texts. An empty line
        // follows every section except the last.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "ReportBootInfo.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";

                //1.基本情報
                csv.Append(Resources.ReportView_BasicInfo + ",");
                for (int i = 0; i < cameraProduct.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraProduct[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraProduct[i].ItemData.Value));
                }
                // Adds the blank separator line. With an empty list this call instead ends the
                // line holding only the section title and its trailing comma, so no blank line
                // follows that section.
                csv.AppendLine("");

                //2.再起動
                csv.Append(Resources.ReportView_RebootInfo + ",");
                // Reboot items use the same title-then-rows layout as the basic info section.
                for (int i = 0; i < cameraReboot.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraReboot[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraReboot[i].ItemData.Value));
                }
                csv.AppendLine("");

                //3.最終停止
                csv.Append(Resources.ReportView_LastPowerOff + ",");
                for (int i = 0; i < cameraPowerOff.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraPowerOff[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraPowerOff[i].ItemData.Value));
                }
                csv.AppendLine("");

                //4.最終起動メッセージ
                csv.Append(Resources.ReportBootView_Content + ",");
                // The boot message and boot factor sections below follow the same layout, each
                // taking its title from its own resource string.
                for (int i = 0; i < cameraFactor.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraFactor[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraFactor[i].ItemData.Value));
                }
                csv.AppendLine("");

                //5.最終起動要因
                csv.Append(Resources.ReportBootView_Detail + ",");
                for (int i = 0; i < cameraFactorCgi.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraFactorCgi[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraFactorCgi[i].ItemData.Value));
                }
                csv.AppendLine("");

                //7.応対述べ
                csv.Append(Resources.ReportView_View + ",");
                // The free text is a single quoted field, so commas and line breaks typed into it
                // stay inside one CSV cell.
                csv.AppendLine(wrappedHeader(viewData));
                csv.AppendLine("");

                //8.処理
                csv.Append(Resources.ReportView_Deal + ",");
                // The deal section is last and gets no blank line after it; the final WriteLine
                // adds one extra line break.
                csv.AppendLine(wrappedHeader(dealData));

                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                // Any failure after the dialog only reaches the console and leaves the result
                // false.
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// CSV出力機能(リンクアップダウン用)
    /// </summary>
    public static bool ReortLinkUpDownOutPut(List<ReportMasterViewModel> cameraProduct, List<ReportMasterViewModel> cameraLink
                                                        , string viewData, string dealData)
    {
        // Same report layout as ReortBootOutPut, with only the basic info and link up/down
        // sections before the view and deal texts.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "ReportLinkUpDownInfo.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";

                //1.基本情報
                csv.Append(Resources.ReportView_BasicInfo + ",");
                for (int i = 0; i < cameraProduct.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraProduct[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraProduct[i].ItemData.Value));
                }
                csv.AppendLine("");

                //6.リンクアップダウン
                csv.Append(Resources.ReportView_LinkUpDown + ",");
                // Link up/down rows follow the same layout: the title on the first row only, and a
                // leading empty field on later rows.
                for (int i = 0; i < cameraLink.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraLink[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraLink[i].ItemData.Value));
                }
                csv.AppendLine("");

                //7.応対述べ
                csv.Append(Resources.ReportView_View + ",");
                csv.AppendLine(wrappedHeader(viewData));
                csv.AppendLine("");

                //8.処理
                csv.Append(Resources.ReportView_Deal + ",");
                csv.AppendLine(wrappedHeader(dealData));

                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// CSV出力機能(プロダクト用)
    /// </summary>
    public static bool ReortProductOutPut(List<ReportMasterViewModel> cameraProduct, List<ReportMasterViewModel> cameraCpu
                                                        , string warningData, string dealData)
    {
        // Same report layout again. The second section takes its title from the CPU-load product
        // header text, and the first free-text field writes warningData under the warning title
        // rather than a view text.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "ReportProductInfo.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";

                //1.基本情報
                csv.Append(Resources.ReportView_BasicInfo + ",");
                for (int i = 0; i < cameraProduct.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraProduct[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraProduct[i].ItemData.Value));
                }
                csv.AppendLine("");

                //プロダクトタブ
                csv.Append(Resources.ProductHeader_CpuLoad + ",");
                // CPU rows are laid out like the basic info rows: title and data in columns 2 and
                // 3.
                for (int i = 0; i < cameraCpu.Count; i++)
                {
                    if (i != 0)
                    {
                        csv.Append(",");
                    }
                    csv.Append(wrappedHeader(cameraCpu[i].ItemTitle.Value) + ",");
                    csv.AppendLine(wrappedHeader(cameraCpu[i].ItemData.Value));
                }
                csv.AppendLine("");

                //7.注意
                csv.Append(Resources.ReportView_Warning + ",");
                // Written as one quoted field, followed by a blank line before the deal section.
                csv.AppendLine(wrappedHeader(warningData));
                csv.AppendLine("");

                //8.処理
                csv.Append(Resources.ReportView_Deal + ",");
                csv.AppendLine(wrappedHeader(dealData));

                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// CSV出力機能(Config比較用)
    /// </summary>
    public static bool ConfigComparisonOutPut(List<ConfigTabContentListItemViewModel> configData, int tabItemMaxNum)
    {
        // Writes one row per config item: category, sub category, the master value and its diff
        // mark, then a value and diff mark for each comparison target.
        bool result = false;

        // SaveFileDialogクラスのインスタンスを作成
        var sfd = new SaveFileDialog
        {
            // デフォルトファイル名
            FileName = "ConfigComparison.csv",

            // デフォルトディレクトリ
            InitialDirectory = @"c:\",

            // フィルタリング
            Filter = Resources.OutPutCSV_SearchKeyword,

            // 拡張子
            FilterIndex = 0
        };

        // ダイアログを表示する
        var res = sfd.ShowDialog() == true;

        // OKボタンがクリックされたとき
        if (res == true)
        {
            // CSVに保存
            try
            {
                var csv = new StringBuilder();

                // ヘッダーレコードの作成
                Func<string, string> wrappedHeader = (str) => $"\"{str.Replace("\"", "\"\"")}\"";
                // The first four header columns are fixed; the comparison columns are appended
                // after them.
                csv.Append(wrappedHeader(Resources.ConfigHeader_Catergory) + ",");
                csv.Append(wrappedHeader(Resources.ConfigHeader_SubCatergory) + ",");
                csv.Append(wrappedHeader(Resources.ConfigHeader_MasterData) + ",");
                csv.Append(wrappedHeader(Resources.ConfigHeader_IsDiff) + ",");
                // tabItemMaxNum sets how many comparison column pairs the header gets, and the
                // line is ended only after the last pair. For example, 2 gives the four fixed
                // columns followed by Comparison1, Diff, Comparison2, Diff.
                for (int i = 1; i <= tabItemMaxNum; i++)
                {
                    if (i < tabItemMaxNum)
                    {
                        csv.Append(wrappedHeader(Resources.ConfigHeader_Comparison + i.ToString()) + ",");
                        csv.Append(wrappedHeader(Resources.ConfigHeader_IsDiff) + ",");
                    }
                    else
                    {
                        csv.Append(wrappedHeader(Resources.ConfigHeader_Comparison + i.ToString()) + ",");
                        csv.AppendLine(wrappedHeader(Resources.ConfigHeader_IsDiff));
                    }
                }

                
                // Rows come out in list order, with no selection filter.
                foreach (var item in configData)
                {
                    csv.Append(wrappedHeader(item.Content.Value.Item) + ",");             //項目
                    csv.Append(wrappedHeader(item.SubContent.Value.Item) + ",");           //サブ項目
                    // The master value goes through ComparisonDataNullCheck, so a null Item is
                    // written as an empty field instead of reaching wrappedHeader.
                    csv.Append(wrappedHeader(ComparisonDataNullCheck(item.MasterItem.Value.Item)) + ",");    //マスター
                    // The master's IsDiff flag becomes ● when true and an empty field when false.
                    csv.Append(wrappedHeader(ComparisonCheck(item.MasterItem.Value.IsDiff)) + ",");    //マスターの差分チェック

                    // Each row gets as many value and diff pairs as its own HikakuItem list holds,
                    // counted separately from tabItemMaxNum; the pair at the last index ends the
                    // row.
                    for (int i = 0; i < item.HikakuItem.Value.Count; i++)
                    {
                        if (i < item.HikakuItem.Value.Count - 1)
                        {
                            csv.Append(wrappedHeader(ComparisonDataNullCheck(item.HikakuItem.Value[i].Item)) + ",");          //比較対象データ
                            csv.Append(wrappedHeader(ComparisonCheck(item.HikakuItem.Value[i].IsDiff)) + ",");          //差分
                        }
                        else
                        {
                            // In this branch i already equals Count-1, so this reads the same last
                            // element and closes the row with AppendLine.
                            csv.Append(wrappedHeader(ComparisonDataNullCheck(item.HikakuItem.Value[item.HikakuItem.Value.Count-1].Item)) + ",");          //比較対象データ
                            csv.AppendLine(wrappedHeader(ComparisonCheck(item.HikakuItem.Value[item.HikakuItem.Value.Count-1].IsDiff)));          //差分
                        }
                    }
                }

                // Same overwrite and Shift_JIS write as the other exports.
                using (var stream = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    stream.WriteLine(csv);
                }
                result = true;
            }
            catch (SystemException e)
            {
                Console.WriteLine(e.Message);
            }
        }
        else
        {
            result = false;
        }

        return result;
    }
    /// <summary>
    /// アイテムのNULLチェック
    /// </summary>
    /// <param name="strItem">アイテム</param>
    /// <returns></returns>
    private static string ComparisonDataNullCheck(string strItem)
    {
        // Returns the string unchanged, or an empty string for null; an empty input stays empty.
        string ret = "";
        if (strItem == null)
        {
            ret = "";
        }
        else
        {
            ret = strItem;
        }
        return ret;
    }
    private static string ComparisonCheck(bool iscom)
    {
        // A true flag gives ●, which differs from the ○ that ChackMaru writes in the product and
        // boot exports; false gives an empty string.
        string ret = "";

        if (iscom)
        {
            ret = "●";
        }

        return ret;
    }
}
