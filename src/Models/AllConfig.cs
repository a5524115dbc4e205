/*
 * Holds the application's shared settings: mutable static fields for the start language, a
 * special-mode flag and the list of camera log file paths; localized caption strings grouped into
 * structs by the header or report that shows them; constants for thresholds, log file names and
 * keywords; and enums that classify errors, languages, header columns, tab item states and
 * file-read outcomes. Every member of AllConfig is static, const or a nested type, so it carries
 * no instance state and all code in the program reads and writes the same values. The caption
 * fields are filled from Resources once, when each struct's static fields are first initialized.
 */
using CameraLogAnalysisAssistTool.Properties;
using Reactive.Bindings;
using System;
using System.Collections.Generic;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// The static fields exist once for the whole process. LogFilePathList is a single list
    /// instance, so code that keeps a reference to it sees later Add or Clear calls but not a later
    /// reassignment of the field. SELECTED_LANGUAGE starts as the text of an enum name, "Japanese",
    /// while StartLanguage starts as the number 0. Const values are compiled into each place that
    /// uses them, so an assembly built against an older value keeps that value until it is rebuilt.
    /// Patterns such as "pf_pfjbc.log*" end in an asterisk; used as a file search pattern, that one
    /// matches both "pf_pfjbc.log" and "pf_pfjbc.log.1".
    /// </summary>
    public class AllConfig
    {
        /// <summary>
        /// アプリケーション開始時起動言語
        /// </summary>
        public static int StartLanguage = 0;

        #region 起動中設定
        /// <summary>
        /// 特別なモードになっているどうかのフラグ
        /// </summary>
        public static bool IsSpecialMode = false;
        /// <summary>
        /// チェックトゥールを選択で書き換わるカメラログファイルパス
        /// </summary>
        public static List<String> LogFilePathList = new List<String>();
        /// <summary>
        /// 起動言語の言語設定
        /// </summary>
        public static string SELECTED_LANGUAGE = LANGUAGE_LIST.Japanese.ToString();
        #endregion

        #region 構造体
        /// <summary>
        /// 製品情報ヘッダー表示文字列
        /// </summary>
        public struct PRODUCTHEADER_KIND
        {
            public static string PRODUCT_HEADER_CHEACKBOX = string.Empty;
            /// <summary>
            /// Each field in this struct is read from Resources when the struct's static fields are
            /// initialized, before first use, so its text follows the resource culture in effect at
            /// that moment. Switching the language later does not change the text unless the field
            /// is reassigned, which is possible because none of these fields is readonly. The
            /// struct carries no instance data and serves only to group the names.
            /// </summary>
            public static string PRODUCT_HEADER_ERROR = Resources.ProductHeader_Error;
            public static string PRODUCT_HEADER_LINK = Resources.ProductHeader_LinkUpDown;
            public static string PRODUCT_HEADER_WARNING = Resources.ProductHeader_Warning;
            public static string PRODUCT_HEADER_BOOTHIST = Resources.ProductHeader_Boothist;
            public static string PRODUCT_HEADER_CAMNAME = Resources.ProductHeader_CamName;
            public static string PRODUCT_HEADER_IPADDRESS = Resources.ProductHeader_IpAddress;
            public static string PRODUCT_HEADER_CAMVERSION = Resources.ProductHeader_CamVersion;
            public static string PRODUCT_HEADER_CAMVERSION_1ST = Resources.ProductHeader_CamVersion_1stLoder;
            public static string PRODUCT_HEADER_CAMVERSION_UBOOT = Resources.ProductHeader_CamVersion_u_boot;
            public static string PRODUCT_HEADER_CAMVERSION_SAFE = Resources.ProductHeader_CamVersion_u_Safe;
            public static string PRODUCT_HEADER_SERIALNO = Resources.ProductHeader_SerialNo;
            public static string PRODUCT_HEADER_MAKEDATE = Resources.ProductHeader_makeDate;
            public static string PRODUCT_HEADER_BOOTCOUNT = Resources.ProductHeader_BootCount;
            public static string PRODUCT_HEADER_CAMACTIVETIME = Resources.ProductHeader_ActiveTime;
            public static string PRODUCT_HEADER_CAMCPULOAD = Resources.ProductHeader_CpuLoad;
            public static string PRODUCT_HEADER_MACADDRESS = Resources.ProductHeader_MacAddress;
            public static string PRODUCT_HEADER_TIMESTAMP = Resources.ProductHeader_TimeStamp;
            public static string PRODUCT_HEADER_FILEPASS = Resources.ProductHeader_FilePath;
            /// <summary>
            /// The configuration-tab captions sit in this header struct as well, so they share its
            /// one-time initialization.
            /// </summary>
            public static string CONFIGTAB_ITEMKIND = Resources.ConfigView_ItemKind;
            public static string CONFIGTAB_FILETHERE = Resources.ConfigView_FileThere;
        }

        /// <summary>
        /// ProductInfoレポート書き込みメッセージ
        /// </summary>
        public struct REPORTPRODUCTVIEW_MESSAGE
        {
            // 基本情報
            public static string REPORT_BASICINFO_CAMNAME = Resources.ProductHeader_CamName;
            /// <summary>
            /// The product, boot and link reports each declare their own field for this caption but
            /// read the same resource key as PRODUCTHEADER_KIND. The text therefore starts out
            /// identical everywhere, while reassigning one field leaves the other copies unchanged.
            /// </summary>
            public static string REPORT_BASICINFO_IPADDRESS = Resources.ProductHeader_IpAddress;
            /// <summary>
            /// Version captions in reports come from SubView_ keys, not from the
            /// ProductHeader_CamVersion keys that the header uses, so the two can be worded
            /// differently; each version has a current variant and a last variant.
            /// </summary>
            public static string REPORT_BASICINFO_CURRENTVERSION_APL = Resources.SubView_CurrentCamVersion;
            public static string REPORT_BASICINFO_CURRENTVERSION_1STLOADER = Resources.SubView_CurrentCamVersion_1stLoder;
            public static string REPORT_BASICINFO_CURRENTVERSION_UBOOT = Resources.SubView_CurrentCamVersion_u_boot;
            public static string REPORT_BASICINFO_CURRENTVERSION_SAFE = Resources.SubView_CurrentCamVersion_u_Safe;
            public static string REPORT_BASICINFO_LASTTVERSION_APL = Resources.SubView_LastCamVersion;
            public static string REPORT_BASICINFO_LASTVERSION_1STLOADER = Resources.SubView_LastCamVersion_1stLoder;
            public static string REPORT_BASICINFO_LASTVERSION_UBOOT = Resources.SubView_LastCamVersion_u_boot;
            public static string REPORT_BASICINFO_LASTVERSION_SAFE = Resources.SubView_LastCamVersion_u_Safe;
            public static string REPORT_BASICINFO_SERIALNO = Resources.ProductHeader_SerialNo;
            public static string REPORT_BASICINFO_MAKEDATE = Resources.ProductHeader_makeDate;
            public static string REPORT_BASICINFO_REBOOTCOUNT = Resources.ProductHeader_BootCount;
            public static string REPORT_BASICINFO_ACTIVETIME = Resources.ProductHeader_ActiveTime;
            public static string REPORT_BASICINFO_CPULOAD = Resources.ProductHeader_CpuLoad;
            public static string REPORT_BASICINFO_MACADDRESS = Resources.ProductHeader_MacAddress;
            public static string REPORT_BASICINFO_TIMESTAMP = Resources.ProductHeader_TimeStamp;
            public static string REPORT_BASICINFO_FILEPATH = Resources.ProductHeader_FilePath;
            // CPUの情報
            public static string REPORT_CPULOAD_TIMESTAMP = Resources.ProductHeader_TimeStamp;
            /// <summary>
            /// SubView_FileName and SubView_LogInfo back the file name and log text captions in
            /// every report group, so editing those resources changes all of them at once.
            /// </summary>
            public static string REPORT_CPULOAD_FILENAME = Resources.SubView_FileName;
            public static string REPORT_CPULOAD_LOGINFO = Resources.SubView_LogInfo;
        }

        /// <summary>
        /// BootInfoレポート書き込みメッセージ
        /// </summary>
        public struct REPORTBOOTVIEW_MESSAGE
        {
            // 基本情報
            public static string REPORT_BASICINFO_CAMNAME = Resources.ProductHeader_CamName;
            /// <summary>
            /// This basic information block repeats the one in REPORTPRODUCTVIEW_MESSAGE and
            /// REPORTLINKUPDOWNVIEW_MESSAGE field for field. A caption added to one report's block
            /// is absent from the others until it is added there too.
            /// </summary>
            public static string REPORT_BASICINFO_IPADDRESS = Resources.ProductHeader_IpAddress;
            public static string REPORT_BASICINFO_CURRENTVERSION_APL = Resources.SubView_CurrentCamVersion;
            public static string REPORT_BASICINFO_CURRENTVERSION_1STLOADER = Resources.SubView_CurrentCamVersion_1stLoder;
            public static string REPORT_BASICINFO_CURRENTVERSION_UBOOT = Resources.SubView_CurrentCamVersion_u_boot;
            public static string REPORT_BASICINFO_CURRENTVERSION_SAFE = Resources.SubView_CurrentCamVersion_u_Safe;
            public static string REPORT_BASICINFO_LASTTVERSION_APL = Resources.SubView_LastCamVersion;
            public static string REPORT_BASICINFO_LASTVERSION_1STLOADER = Resources.SubView_LastCamVersion_1stLoder;
            public static string REPORT_BASICINFO_LASTVERSION_UBOOT = Resources.SubView_LastCamVersion_u_boot;
            public static string REPORT_BASICINFO_LASTVERSION_SAFE = Resources.SubView_LastCamVersion_u_Safe;
            public static string REPORT_BASICINFO_SERIALNO = Resources.ProductHeader_SerialNo;
            public static string REPORT_BASICINFO_MAKEDATE = Resources.ProductHeader_makeDate;
            public static string REPORT_BASICINFO_REBOOTCOUNT = Resources.ProductHeader_BootCount;
            public static string REPORT_BASICINFO_ACTIVETIME = Resources.ProductHeader_ActiveTime;
            public static string REPORT_BASICINFO_CPULOAD = Resources.ProductHeader_CpuLoad;
            public static string REPORT_BASICINFO_MACADDRESS = Resources.ProductHeader_MacAddress;
            public static string REPORT_BASICINFO_TIMESTAMP = Resources.ProductHeader_TimeStamp;
            public static string REPORT_BASICINFO_FILEPATH = Resources.ProductHeader_FilePath;
            // 再起動情報
            public static string REPORT_REBOOTINFO_REBOOTDATETIME = Resources.SubView_RebootDateTime;
            public static string REPORT_REBOOTINFO_FILENAME = Resources.SubView_FileName;
            public static string REPORT_REBOOTINFO_LOGINFO = Resources.SubView_LogInfo;
            // 最後の電源断の情報
            public static string REPORT_LASTPOWEROFF_POWEROFFDATE = Resources.SubView_PowerOffDateTime;
            public static string REPORT_LASTPOWEROFF_FILENAME = Resources.SubView_FileName;
            public static string REPORT_LASTPOWEROFF_LOGINFO = Resources.SubView_LogInfo;
            // 内容ファクターの情報
            public static string REPORT_CONTENT_PRESUMFACTOR = Resources.SubView_PreSumFactor;
            /// <summary>
            /// The content group and the detail group below read exactly the same four resource
            /// keys, so they differ only by field name. Giving one group different text means
            /// changing the field value or the key it reads.
            /// </summary>
            public static string REPORT_CONTENT_FILENAME = Resources.SubView_FileName;
            public static string REPORT_CONTENT_KEYWORD = Resources.SubView_KeyWord123;
            public static string REPORT_CONTENT_LOGINFO = Resources.SubView_LogInfo;
            // ファクターCGI Error 異常終了 該当箇所の概要
            public static string REPORT_DETAIL_PRESUMFACTOR = Resources.SubView_PreSumFactor;
            public static string REPORT_DETAIL_FILENAME = Resources.SubView_FileName;
            public static string REPORT_DETAIL_KEYWORD = Resources.SubView_KeyWord123;
            public static string REPORT_DETAIL_LOGINFO = Resources.SubView_LogInfo;
        }

        /// <summary>
        /// LinkUpDownレポート書き込みメッセージ
        /// </summary>
        public struct REPORTLINKUPDOWNVIEW_MESSAGE
        {
            // 基本情報
            public static string REPORT_BASICINFO_CAMNAME = Resources.ProductHeader_CamName;
            /// <summary>
            /// These are the same basic information captions as in the other two report structs,
            /// initialized independently when this struct is first used.
            /// </summary>
            public static string REPORT_BASICINFO_IPADDRESS = Resources.ProductHeader_IpAddress;
            public static string REPORT_BASICINFO_CURRENTVERSION_APL = Resources.SubView_CurrentCamVersion;
            public static string REPORT_BASICINFO_CURRENTVERSION_1STLOADER = Resources.SubView_CurrentCamVersion_1stLoder;
            public static string REPORT_BASICINFO_CURRENTVERSION_UBOOT = Resources.SubView_CurrentCamVersion_u_boot;
            public static string REPORT_BASICINFO_CURRENTVERSION_SAFE = Resources.SubView_CurrentCamVersion_u_Safe;
            public static string REPORT_BASICINFO_LASTTVERSION_APL = Resources.SubView_LastCamVersion;
            public static string REPORT_BASICINFO_LASTVERSION_1STLOADER = Resources.SubView_LastCamVersion_1stLoder;
            public static string REPORT_BASICINFO_LASTVERSION_UBOOT = Resources.SubView_LastCamVersion_u_boot;
            public static string REPORT_BASICINFO_LASTVERSION_SAFE = Resources.SubView_LastCamVersion_u_Safe;
            public static string REPORT_BASICINFO_SERIALNO = Resources.ProductHeader_SerialNo;
            public static string REPORT_BASICINFO_MAKEDATE = Resources.ProductHeader_makeDate;
            public static string REPORT_BASICINFO_REBOOTCOUNT = Resources.ProductHeader_BootCount;
            public static string REPORT_BASICINFO_ACTIVETIME = Resources.ProductHeader_ActiveTime;
            public static string REPORT_BASICINFO_CPULOAD = Resources.ProductHeader_CpuLoad;
            public static string REPORT_BASICINFO_MACADDRESS = Resources.ProductHeader_MacAddress;
            public static string REPORT_BASICINFO_TIMESTAMP = Resources.ProductHeader_TimeStamp;
            public static string REPORT_BASICINFO_FILEPATH = Resources.ProductHeader_FilePath;
            // LinkupDonw
            public static string REPORT_LINKUPDOWN_HAPPENDATE = Resources.SubView_HappenDate;
            /// <summary>
            /// The happen-date caption is specific to this report; the file name and log text
            /// captions reuse the shared SubView keys.
            /// </summary>
            public static string REPORT_LINKUPDOWN_FILENAME = Resources.SubView_FileName;
            public static string REPORT_LINKUPDOWN_LOGINFO = Resources.SubView_LogInfo;
        }

        /// <summary>
        /// MessageBoxNotificationで使う一時的メッセージ
        /// </summary>
        public struct MESSAGEBOXNOTIFICATION_MESSAGE
        {
            /// <summary>
            /// The finished caption is read from a resource named as a title, while the saved
            /// caption comes from MessageBoxView_Save; both are captured at first use, like the
            /// other caption structs.
            /// </summary>
            public static string MESSAGEBOXNOTIFICATION_FINISHED = Resources.MessageBoxView_Completion_Title;
            public static string MESSAGEBOXNOTIFICATION_SAVED = Resources.MessageBoxView_Save;
        }
        #endregion

        /// <summary>
        /// 起動時間のエラー範囲
        /// </summary>
        public const int REBOOT_ERROR_TIMESPAN = 2;
        /// <summary>
        /// 起動時間の警告表示範囲
        /// </summary>
        public const int REBOOT_NORMAL_TIMESPAN = 5;
        /// <summary>
        /// BootHistTabで表示数
        /// </summary>
        public const int CONFIGTAB_ITEM_MAXNUM = 256;
        /// <summary>
        /// "Wingdings"のフォントでチェックマークを表すフォント
        /// </summary>
        public const string WINGDINGS_WORD_CHECK = "ü";
        /// <summary>
        /// PFLOGのソートをしたファイル名
        /// </summary>
        public const string FILENAME_SORTLOG = "PFLOG_SORT.log";
        /// <summary>
        /// BootHistTabファイル時のファイル名
        /// </summary>
        public const string FILENAME_BOOTHIST = "boothist";
        /// <summary>
        /// CategoryPFLOG_pfjbcファイル名
        /// </summary>
        public const string FILENAME_REBOOTINFO = "pf_pfjbc.log*";
        /// <summary>
        /// CategoryPFLOG_NetCtlファイル名
        /// </summary>
        public const string FILENAME_LINKINFO = "pf_NetCtl.log*";
        /// <summary>
        /// CategoryPFLOG_HttpdファイラLog名
        /// </summary>
        public const string FILENAME_CGI = "pf_httpd.log.*";
        /// <summary>
        /// PFJBC（PFLOG_pfjbc.log？）に含まれるキーワード
        /// </summary>
        public const string LOG_KEYWORD_PFJBC = "pfjbc";
        /// <summary>
        /// PFJBC（PFLOG_pfjbc.log？）に含まれる起動直後キーワード
        /// </summary>
        public const string LOG_KEYWORD_START = "pflog open";
        /// <summary>
        /// CPUログデータ/Convert(top_b_n2_d1.log)と上記ファイルを　区別するため
        /// </summary>
        public const string FILENAME_CPULOAD = "top_b_n2_d1";
        /// <summary>
        /// IPConfig抽出用ファイル
        /// </summary>
        public const string FILENAME_IPCONFIG = "ifconfig_a";
        /// <summary>
        /// CPUオーバロード情報ログファイル名
        /// </summary>
        public const string FILENAME_CPUOVERLOAD = "pf_avsc.log.*";
        /// <summary>
        /// CPUオーバロード検出　キーワード
        /// </summary>
        public const string AVSC_OVERLOAD_KYEWORD = "avsc: notifyCpuOverload";
        /// <summary>
        /// エラー・警告ログ区別
        /// </summary>
        public enum ERROR_KIND
        {
            /// <summary>
            /// Members take the values 0 to 3 in order, so default(ERROR_KIND), the value of an
            /// unset field of this type, is LINKUPDOWN rather than OTHER. Reordering members
            /// changes any value that is stored or compared as a number.
            /// </summary>
            LINKUPDOWN,
            REBOOT,
            CGI,
            OTHER
        }
        /// <summary>
        /// アプリケーション表示の言語　選択enum
        /// </summary>
        public enum LANGUAGE_LIST
        {
            /// <summary>
            /// Japanese is 0 and English is 1, so the default of this type is Japanese.
            /// Japanese.ToString() yields "Japanese", which is the text SELECTED_LANGUAGE starts
            /// with, so renaming a member changes that text.
            /// </summary>
            Japanese,
            English
        }
        /// <summary>
        /// BootHist上ヘッダーのコンテンツはどこに属している,或いはBootHist上データを書き込むため
        /// </summary>
        public enum BOOTHEADER_KIND
        {
            //起動BootHist
            BOOT_HEADER_MARK,                  //Markの列
            /// <summary>
            /// BOOT_HEADER_MARK above is 0, so this member is 1 and BOOT_HEADER_FACTORDETAIL is 6.
            /// If these values are used as column positions, inserting a member shifts every member
            /// after it. The comma after the last member is allowed and changes nothing.
            /// </summary>
            BOOT_HEADER_CAMNAME,             //カメラ名称 
            BOOT_HEADER_IPADDRESS,          //Ipアドレス 
            BOOT_HEADER_DAY,                    //日付 
            BOOT_HEADER_ERRORLEVEL,         //エラー 
            // Factor列 
            BOOT_HEADER_ERRORDETAIL,          //異常検出内容 
            BOOT_HEADER_FACTORDETAIL,       //該当箇所の概要
        }
        /// <summary>
        /// ファイルタブでアイテムの状況
        /// </summary>
        public enum CONFIGTAB_MASTER_ITEM_STATES
        {
            /// <summary>
            /// NONE is 0 and therefore the default, so an item whose state is never set reads as
            /// NONE; MASTERADD is 1 and ITEMADD is 2.
            /// </summary>
            NONE,
            MASTERADD,
            ITEMADD
        }
        /// <summary>
        /// Errorログ種別の判断用
        /// </summary>
        public enum LOGERROR_KIND
        {
            /// <summary>
            /// noError is 0, so a LOGERROR_KIND field left unset reads as noError; error is 1 and
            /// linkupDown is 2.
            /// </summary>
            noError,
            error,
            linkupDown
        }
        //ファイル読み込み結果
        public enum READFILE_KIND
        {
            /// <summary>
            /// sucsess is 0 and is the default, so a READFILE_KIND that is never assigned reports
            /// sucsess rather than error or normal.
            /// </summary>
            sucsess,
            error,
            normal
        }
    }
}
