/*
 * Holds a report's boot-cause data as bindable properties. It keeps the OldSystemOff time, log
 * text and file name, with the time and log text stored in both a plain and a UTC form. It also
 * holds three RebootKind keywords and four string-to-flag dictionaries, split by plain or UTC and
 * by plain or CGI. Every setter goes through Prism's SetProperty, so bound views are told when a
 * value is replaced.
 */
using System.Collections.Generic;
using System.Security.RightsManagement;
using Prism.Mvvm;

namespace CameraLogAnalysisAssistTool.Models;
using System.Collections.Generic;

using Prism.Mvvm;

/// <summary>
/// レポートの立ち上がり要因
/// </summary>
public class ReportContentList : BindableBase
{
    #region 起動トリガー
    private string oldSystemOffTime;
    private string oldSystemOffTimeUTC;
    private string oldSystemOffLogInfo;
    private string oldSystemOffLogInfoUTC;
    private string oldSystemOffFileName;
    private RebootKind keyword1;
    private RebootKind keyword2;
    private RebootKind keyword3;
    private Dictionary<string, bool> logList;
    private Dictionary<string, bool> logListUTC;
    private Dictionary<string, bool> logListCGI;
    private Dictionary<string, bool> logListUTCCGI;

    /// <summary>
    /// Sets every string to empty, every keyword to a fresh RebootKind with empty texts and every
    /// dictionary to a new empty one. Readers and bindings therefore never meet null before the
    /// report is filled.
    /// </summary>
    public ReportContentList()
    {
        oldSystemOffTime = "";
        oldSystemOffTimeUTC = "";
        oldSystemOffLogInfo = "";
        oldSystemOffLogInfoUTC = "";
        oldSystemOffFileName = "";
        keyword1 = new RebootKind
        {
            Main = "",
            Self = "",
            Cgi = ""
        };
        keyword2 = new RebootKind
        {
            Main = "",
            Self = "",
            Cgi = ""
        };
        keyword3 = new RebootKind
        {
            Main = "",
            Self = "",
            Cgi = ""
        };
        logList = new Dictionary<string, bool>();
        logListUTC = new Dictionary<string, bool>();
        logListCGI = new Dictionary<string, bool>();
        logListUTCCGI = new Dictionary<string, bool>();
    }
    #endregion

    public string OldSystemOffTime
    {
        get { return oldSystemOffTime; }
        set { SetProperty(ref oldSystemOffTime, value); }
    }

    public string OldSystemOffTimeUTC
    {
        get { return oldSystemOffTimeUTC; }
        set { SetProperty(ref oldSystemOffTimeUTC, value); }
    }

    public string OldSystemOffLogInfo
    {
        get { return oldSystemOffLogInfo; }
        set { SetProperty(ref oldSystemOffLogInfo, value); }
    }

    public string OldSystemOffLogInfoUTC
    {
        get { return oldSystemOffLogInfoUTC; }
        set { SetProperty(ref oldSystemOffLogInfoUTC, value); }
    }

    public string OldSystemOffFileName
    {
        get { return oldSystemOffFileName; }
        set { SetProperty(ref oldSystemOffFileName, value); }
    }

    /// <summary>
    /// Assigning a new RebootKind raises the change for Keyword1. Editing Main, Self or Cgi on the
    /// current instance raises the change on that RebootKind instead.
    /// </summary>
    public RebootKind Keyword1
    {
        get { return keyword1; }
        set
        {
            SetProperty(ref keyword1, value);
        }
    }

    public RebootKind Keyword2
    {
        get { return keyword2; }
        set
        {
            SetProperty(ref keyword2, value);
        }
    }

    public RebootKind Keyword3
    {
        get { return keyword3; }
        set
        {
            SetProperty(ref keyword3, value);
        }
    }

    /// <summary>
    /// SetProperty only notices when a different dictionary is assigned. Adding, removing or
    /// changing entries in the current dictionary raises no notification, so views refresh only
    /// when a new dictionary is assigned.
    /// </summary>
    public Dictionary<string, bool> LogList
    {
        get { return logList; }
        set { SetProperty(ref logList, value); }
    }
    public Dictionary<string, bool> LogListUTC
    {
        get { return logListUTC; }
        set { SetProperty(ref logListUTC, value); }
    }
    public Dictionary<string, bool> LogListCGI
    {
        get { return logListCGI; }
        set { SetProperty(ref logListCGI, value); }
    }
    public Dictionary<string, bool> LogListUTCCGI
    {
        get { return logListUTCCGI; }
        set { SetProperty(ref logListUTCCGI, value); }
    }
    /// <summary>
    /// Groups the three texts of one keyword, Main, Self and Cgi; each is bindable on its own.
    /// </summary>
    public class RebootKind : BindableBase
    {
        private string main;
        /// <summary>
        /// キーワードのメイン
        /// </summary>
        public string Main
        {
            get { return main; }
            set { SetProperty(ref main, value); }
        }

        private string self;
        /// <summary>
        /// システム出力(起動に行う処理の場合)
        /// </summary>
        public string Self
        {
            get { return self; }
            set { SetProperty(ref self, value); }
        }

        private string cgi;
        /// <summary>
        /// システム出力(現像系)
        /// </summary>
        public string Cgi
        {
            get { return cgi; }
            set { SetProperty(ref cgi, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RebootKind()
        {
            main = "";
            self = "";
            cgi = "";
        }

    }
}
