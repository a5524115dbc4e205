/*
 * Holds the built-in data shown for one camera as bindable properties: raw boot log lines, error
 * and warning identifiers, product and version values, serial number, date, uptime, addresses,
 * boot counts, configuration data and CPU load details. Every setter goes through Prism's
 * SetProperty, so bound views hear of a change only when a whole value is replaced, not when a
 * list inside it is edited. Values that take part in comparisons use the nested CameraItem, which
 * pairs the shown text with an IsDiff flag and an InsideData string. The constructor gives nearly
 * every member a non-null default, so views can bind before any log is read.
 */
using CameraLogAnalysisAssistTool.Models;
using Prism.Mvvm;
using System;
using System.Collections.Generic;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// 内蔵時情報
    /// </summary>
    public class CameraProductInfo : BindableBase
    {
        /// <summary>
        /// Starts false. It is a separate flag from IsConfigTabItemSelect, and setting one never
        /// changes the other.
        /// </summary>
        private bool isItemSelect;
        /// <summary>
        /// 選択当初の状態に戻す情報
        /// </summary>
        public bool IsItemSelect
        {
            get { return isItemSelect; }
            set { SetProperty(ref isItemSelect, value); }
        }

        // 比較データ用

        private bool isConfigTabItemSelect;
        /// <summary>
        /// 選択アイテム
        /// </summary>
        public bool IsConfigTabItemSelect
        {
            get { return isConfigTabItemSelect; }
            set { SetProperty(ref isConfigTabItemSelect, value); }
        }

        /// <summary>
        /// Free-form text that the constructor starts as an empty string rather than null.
        /// </summary>
        private string configTabAddItemStates;
        /// <summary>
        /// コンフィグ用アイテム追加データ
        /// </summary>
        public string ConfigTabAddItemStates
        {
            get { return configTabAddItemStates; }
            set { SetProperty(ref configTabAddItemStates, value); }
        }

        /// <summary>
        /// Each entry pairs one raw log line with the file it came from. Adding to or clearing this
        /// list raises no PropertyChanged; only assigning a new list does.
        /// </summary>
        private List<CameraRebootInfo.CameraRebootRawLog> rawDataList;
        /// <summary>
        /// ブートログ/ヒストリクス
        /// </summary>
        public List<CameraRebootInfo.CameraRebootRawLog> RawDataList
        {
            get { return rawDataList; }
            set { SetProperty(ref rawDataList, value); }
        }



        // -----------
        // ログエラー
        // -----------
        /// <summary>
        /// エラー情報/レベル
        /// </summary>
        private string errorIdent;
        /// <summary>
        /// This and the other identifier strings below start as empty strings, so reading them
        /// before any log is parsed gives "" rather than null.
        /// </summary>
        public string ErrorIdent
        {
            get { return errorIdent; }
            set { SetProperty(ref errorIdent, value); }
        }

        // リンク用文字列確保用
        private string linkIdent;
        public string LinkIdent
        {
            get { return linkIdent; }
            set { SetProperty(ref linkIdent, value); }
        }

        /// <summary>
        /// 警告情報/E-MAIL
        /// </summary>
        private string warningIdent;
        public string WarningIdent
        {
            get { return warningIdent; }
            set { SetProperty(ref warningIdent, value); }
        }

        /// <summary>
        /// 警告情報/E-MAIL
        /// </summary>
        private string warning;
        public string Warning
        {
            get { return warning; }
            set { SetProperty(ref warning, value); }
        }

        /// <summary>
        /// boothist
        /// </summary>
        private string boothistIdent;
        public string BoothistIdent
        {
            get { return boothistIdent; }
            set { SetProperty(ref boothistIdent, value); }
        }

        /// <summary>
        /// deal
        /// </summary>
        private string deal;
        public string Deal
        {
            get { return deal; }
            set { SetProperty(ref deal, value); }
        }

        // -----------
        // プログラムバージョン
        // -----------
        /// <summary>
        /// プロダクトネーム
        /// </summary>
        private CameraItem productName;
        /// <summary>
        /// ProductName is a CameraItem so it can carry a comparison flag, while OriginalProductName
        /// beside it is plain text with no flag.
        /// </summary>
        public CameraItem ProductName
        {
            get { return productName; }
            set { SetProperty(ref productName, value); }
        }

        /// <summary>
        /// プロダクトネーム
        /// </summary>
        private string originalProductName;
        public string OriginalProductName
        {
            get { return originalProductName; }
            set { SetProperty(ref originalProductName, value); }
        }

        // -----------
        // IPアドレス 途中ソート用
        // -----------
        private string ipAddress;
        /// <summary>
        /// IpAddress and IpAddressSort are independent strings. The class never derives one from
        /// the other, so each must be set on its own.
        /// </summary>
        public string IpAddress
        {
            get { return ipAddress; }
            set { SetProperty(ref ipAddress, value); }
        }
        private string ipAddressSort;
        public string IpAddressSort
        {
            get { return ipAddressSort; }
            set { SetProperty(ref ipAddressSort, value); }
        }



        /// <summary>
        /// カメラバージョン(Appバージョン)
        /// </summary>
        private CameraItem camVersion;
        /// <summary>
        /// The four current versions are CameraItem objects so each can be marked through IsDiff.
        /// The matching ...Previous values further down are plain strings with no flag.
        /// </summary>
        public CameraItem CamVersion
        {
            get { return camVersion; }
            set { SetProperty(ref camVersion, value); }
        }
        /// <summary>
        /// カメラバージョン(FirstLoderバージョン)
        /// </summary>
        private CameraItem camVersion1stLoder;
        public CameraItem CamVersion1stLoder
        {
            get { return camVersion1stLoder; }
            set { SetProperty(ref camVersion1stLoder, value); }
        }
        /// <summary>
        /// カメラバージョン(Ubootバージョン)
        /// </summary>
        private CameraItem camVersionUboot;
        public CameraItem CamVersionUboot
        {
            get { return camVersionUboot; }
            set { SetProperty(ref camVersionUboot, value); }
        }
        /// <summary>
        /// カメラバージョン(Safeバージョン)
        /// </summary>
        private CameraItem camVersionSafe;
        public CameraItem CamVersionSafe
        {
            get { return camVersionSafe; }
            set { SetProperty(ref camVersionSafe, value); }
        }

        // -----------
        // 前回起動時のソフトVerがあれば
        // ・起動時のソフトVerが同じならデフォルト表示フォント色をよくないものにして見やすくする用
        // -----------
        /// <summary>
        /// カメラバージョン(Appバージョン)
        /// </summary>
        private string camVersionPrevious;
        /// <summary>
        /// The previous-boot versions start empty, so code that compares them with the current
        /// versions sees "" until a previous value is stored.
        /// </summary>
        public string CamVersionPrevious
        {
            get { return camVersionPrevious; }
            set { SetProperty(ref camVersionPrevious, value); }
        }
        /// <summary>
        /// カメラバージョン(FirstLoderバージョン)
        /// </summary>
        private string camVersion1stLoderPrevious;
        public string CamVersion1stLoderPrevious
        {
            get { return camVersion1stLoderPrevious; }
            set { SetProperty(ref camVersion1stLoderPrevious, value); }
        }
        /// <summary>
        /// カメラバージョン(Ubootバージョン)
        /// </summary>
        private string camVersionUbootPrevious;
        public string CamVersionUbootPrevious
        {
            get { return camVersionUbootPrevious; }
            set { SetProperty(ref camVersionUbootPrevious, value); }
        }
        /// <summary>
        /// カメラバージョン(Safeバージョン)
        /// </summary>
        private string camVersionSafePrevious;
        public string CamVersionSafePrevious
        {
            get { return camVersionSafePrevious; }
            set { SetProperty(ref camVersionSafePrevious, value); }
        }



        /// <summary>
        /// シリアル番号
        /// </summary>
        private CameraItem serialNumber;
        public CameraItem SerialNumber
        {
            get { return serialNumber; }
            set { SetProperty(ref serialNumber, value); }
        }

        /// <summary>
        /// 製造日
        /// </summary>
        private CameraItem productDate;
        public CameraItem ProductDate
        {
            get { return productDate; }
            set { SetProperty(ref productDate, value); }
        }

        /// <summary>
        /// 起動時info
        /// </summary>
        private string bootCount;
        /// <summary>
        /// BootCount is kept as text, whereas WithBootNum below is an int.
        /// </summary>
        public string BootCount
        {
            get { return bootCount; }
            set { SetProperty(ref bootCount, value); }
        }


        /// <summary>
        /// 稼動時間
        /// </summary>
        private CameraItem camActiveTime;
        public CameraItem CamActiveTime
        {
            get { return camActiveTime; }
            set { SetProperty(ref camActiveTime, value); }
        }

        /// <summary>
        /// MACアドレス
        /// </summary>
        private string macAddress;
        public string MacAddress
        {
            get { return macAddress; }
            set { SetProperty(ref macAddress, value); }
        }


        /// <summary>
        /// 再起動回数(Bootログファイル名"boot_startup")
        /// </summary>
        private int withBootNum;
        /// <summary>
        /// Starts at 0. SetProperty raises PropertyChanged only when the number actually changes,
        /// so setting the same count twice notifies once.
        /// </summary>
        public int WithBootNum
        {
            get { return withBootNum; }
            set { SetProperty(ref withBootNum, value); }
        }



        /// <summary>
        /// タイムスタンプ
        /// </summary>
        private string timeStamp;
        public string TimeStamp
        {
            get { return timeStamp; }
            set { SetProperty(ref timeStamp, value); }
        }






        /// <summary>
        /// コンフィグ情報
        /// </summary>
        private CameraConfigTabData camConfData;
        /// <summary>
        /// Created in the constructor, so configuration views always have an object to bind to.
        /// </summary>
        public CameraConfigTabData CamConfData
        {
            get { return camConfData; }
            set { SetProperty(ref camConfData, value); }
        }


        private CamCpuInfo camCpu;
        public CamCpuInfo CamCpu
        {
            get { return camCpu; }
            set { SetProperty(ref camCpu, value); }
        }

        /// <summary>
        /// The constructor does not create this object, unlike CamCpu, so AvscInfo is null until a
        /// caller assigns it and must be checked before use.
        /// </summary>
        private AvscFileInfo avscInfo;
        public AvscFileInfo AvscInfo
        {
            get { return avscInfo; }
            set { SetProperty(ref avscInfo, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraProductInfo()
        {
            // Every field except avscInfo gets a non-null value here. Fields are assigned directly
            // rather than through the properties, so no PropertyChanged is raised while the object
            // is built.
            isItemSelect = false;
            isConfigTabItemSelect = false;
            configTabAddItemStates = String.Empty;
            rawDataList = new List<CameraRebootInfo.CameraRebootRawLog>();
            errorIdent = String.Empty;
            linkIdent = String.Empty;
            warningIdent = String.Empty;
            warning = String.Empty;
            boothistIdent = String.Empty;
            deal = String.Empty;
            productName = new CameraItem();
            originalProductName = String.Empty;
            ipAddress = String.Empty;
            ipAddressSort = String.Empty;
            camVersion = new CameraItem();
            camVersion1stLoder = new CameraItem();
            camVersionUboot = new CameraItem();
            camVersionSafe = new CameraItem();
            camVersionPrevious = String.Empty;
            camVersion1stLoderPrevious = String.Empty;
            camVersionUbootPrevious = String.Empty;
            camVersionSafePrevious = String.Empty;
            serialNumber = new CameraItem();
            productDate = new CameraItem();
            bootCount = String.Empty;
            camActiveTime = new CameraItem();
            macAddress = String.Empty;
            withBootNum = 0;
            timeStamp = String.Empty;
            camConfData = new CameraConfigTabData();
            camCpu = new CamCpuInfo();
        }

        /// <summary>
        /// 見やすくするためにレイアウトだけでなく計算用クラスを用意しておく
        /// </summary>
        public class CameraItem : BindableBase
        {
            /// <summary>
            /// The text shown for the value. It starts as an empty string.
            /// </summary>
            private string item;
            /// <summary>
            /// 値
            /// </summary>
            public string Item
            {
                get { return item; }
                set { SetProperty(ref item, value); }
            }

            /// <summary>
            /// This class only stores the comparison result; it never computes it. It starts false,
            /// so a new item reads as matching.
            /// </summary>
            private bool isDiff;
            /// <summary>
            /// 比較した結果の真偽
            /// </summary>
            public bool IsDiff
            {
                get { return isDiff; }
                set { SetProperty(ref isDiff, value); }
            }

            /// <summary>
            /// Lets a comparison work on a string different from the displayed Item. It starts
            /// empty.
            /// </summary>
            private string insideData;
            /// <summary>
            /// 内部変数：内部処理用のデータ：比較用など
            /// </summary>
            public string InsideData
            {
                get { return insideData; }
                set { SetProperty(ref insideData, value); }
            }

            /// <summary>
            /// All three members start non-null: empty text, no difference flagged and empty inside
            /// data.
            /// </summary>
            public CameraItem()
            {
                item = "";
                isDiff = false;
                insideData = "";
            }
        }


        /// <summary>
        /// CPU負荷情報
        /// </summary>
        public class CamCpuInfo : BindableBase
        {
            /// <summary>
            /// The constructor starts all three strings empty and LogInfo as an empty list.
            /// </summary>
            private string cpuLoadData;
            private string logGetTime;
            private string fileName;
            private List<string> logInfo;

            public CamCpuInfo()
            {
                cpuLoadData = "";
                logGetTime = "";
                fileName = "";
                logInfo = new List<string>();
            }

            public string CpuLoadData
            {
                get { return cpuLoadData; }
                set { SetProperty(ref cpuLoadData, value); }
            }

            public string LogGetTime
            {
                get { return logGetTime; }
                set { SetProperty(ref logGetTime, value); }
            }

            public string FileName
            {
                get { return fileName; }
                set { SetProperty(ref fileName, value); }
            }

            /// <summary>
            /// Editing this list in place raises no notification. Assign a new list if bound views
            /// must refresh.
            /// </summary>
            public List<string> LogInfo
            {
                get { return logInfo; }
                set { SetProperty(ref logInfo, value); }
            }
        }


        /// <summary>
        /// avscファイル情報
        /// </summary>
        public class AvscFileInfo : BindableBase
        {
            /// <summary>
            /// FinalTime starts empty and IsCpuOverload starts false. The class only stores these
            /// values and does not compute them.
            /// </summary>
            private string finalTime;
            private bool isCpuOverload;

            public AvscFileInfo()
            {
                finalTime = "";
                isCpuOverload = false;
            }

            public string FinalTime
            {
                get { return finalTime; }
                set { SetProperty(ref finalTime, value); }
            }

            public bool IsCpuOverload
            {
                get { return isCpuOverload; }
                set { SetProperty(ref isCpuOverload, value); }
            }
        }

    }



}
