/*
 * Wraps one camera product record in bindable ReactiveProperty values so a view can display it.
 * The parameterless constructor creates an empty ReactiveProperty for every member. The static
 * Create then fills each one from a CameraProductInfo model plus a separately supplied file path.
 * Create depends on that order: its nested initializers set Value on the instances the constructor
 * already made, so a property added without a matching constructor line would make Create throw a
 * NullReferenceException. No subscription ties the view model back to the model, so later changes
 * to the model's own fields are not pushed here.
 */
using Reactive.Bindings;
using CameraLogAnalysisAssistTool.Models;
using static CameraLogAnalysisAssistTool.Models.CameraProductInfo;
using static CameraLogAnalysisAssistTool.Models.CameraConfigTabData;
using static CameraLogAnalysisAssistTool.Models.CameraRebootInfo;
using System.Collections.Generic;
using System.Windows.Controls;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// All setters except the one on WithBootNum are private, so values change only through each
    /// ReactiveProperty's Value, which raises the change notification a bound view listens to.
    /// WithBootNum can be replaced with a new ReactiveProperty instance. The class raises no
    /// PropertyChanged of its own, so a binding made to the old instance would not see the
    /// replacement.
    /// </summary>
    public class CameraProductInfoViewModel
    {
        #region CameraProductInfo
        // CameraProductInfo.cs - CameraProductInfo Model
        // IsItemSelect
        public ReactiveProperty<bool> IsItemSelect { get; private set; }
        // IsConfigTabItemSelect
        public ReactiveProperty<bool> IsConfigTabItemSelect { get; private set; }
        // ConfigTabItemKind
        public ReactiveProperty<string> ConfigTabAddItemStates { get; private set; }
        // RawDataList
        public ReactiveProperty<List<CameraRebootRawLog>> RawDataList { get; private set; }
        /// <summary>
        /// Identifier strings for the error, link and warning entries. Create copies them from the
        /// model as they are, and they stay null until then.
        /// </summary>
        public ReactiveProperty<string> ErrorIdent { get; private set; }
        public ReactiveProperty<string> LinkIdent { get; private set; }
        public ReactiveProperty<string> WarningIdent { get; private set; }
        /// <summary>
        /// The warning text itself, kept apart from WarningIdent. Both are plain strings copied by
        /// Create.
        /// </summary>
        public ReactiveProperty<string> Warning { get; private set; }
        // BoothistIdent
        public ReactiveProperty<string> BoothistIdent { get; private set; }
        // Deal
        public ReactiveProperty<string> Deal { get; private set; }
        // ProductName
        public ReactiveProperty<CameraItem> ProductName { get; private set; }
        // IpAddress
        public ReactiveProperty<string> IpAddress { get; private set; }
        // IpAddressSort
        public ReactiveProperty<string> IpAddressSort { get; private set; }
        // CamVersion
        public ReactiveProperty<CameraItem> CamVersion { get; private set; }
        // CamVersion1stLoder
        public ReactiveProperty<CameraItem> CamVersion1stLoder { get; private set; }
        // CamVersionUboot
        public ReactiveProperty<CameraItem> CamVersionUboot { get; private set; }
        // CamVersionSafe
        public ReactiveProperty<CameraItem> CamVersionSafe { get; private set; }
        // CamVersionPrevious
        public ReactiveProperty<string> CamVersionPrevious { get; private set; }
        // CamVersion1stLoderPrevious
        public ReactiveProperty<string> CamVersion1stLoderPrevious { get; private set; }
        // CamVersionUbootPrevious
        public ReactiveProperty<string> CamVersionUbootPrevious { get; private set; }
        // CamVersionSafePrevious
        public ReactiveProperty<string> CamVersionSafePrevious { get; private set; }
        // SerialNumber;
        public ReactiveProperty<CameraItem> SerialNumber { get; private set; }
        // Product Date
        public ReactiveProperty<CameraItem> ProductDate { get; private set; }
        // BootCount
        public ReactiveProperty<string> BootCount { get; private set; }
        // CamActiveTime
        public ReactiveProperty<CameraItem> CamActiveTime { get; private set; }
        // MacAddress
        public ReactiveProperty<string> MacAddress { get; private set; }
        // TimeStamp
        public ReactiveProperty<string> TimeStamp { get; private set; }
        // FilePath
        public ReactiveProperty<string> FilePath { get; private set; }
        // WithBootNum
        public ReactiveProperty<int> WithBootNum { get; set; }
        // CameraConfigTabData
        public ReactiveProperty<CameraConfigTabData> CamConfData { get; private set; }
        /// <summary>
        /// CamCpu, AvscInfo and CamConfData hold whole model objects rather than single strings.
        /// Create passes them through as they are, so a view binds into their members.
        /// </summary>
        public ReactiveProperty<CamCpuInfo> CamCpu { get; private set; }
        // AVSC
        public ReactiveProperty<AvscFileInfo> AvscInfo { get; private set; }
        #endregion

        // デフォルトコンストラクタ
        public CameraProductInfoViewModel()
        {
            // IsItemSelect
            this.IsItemSelect = new ReactiveProperty<bool>();
            // IsConfigTabItemSelect
            this.IsConfigTabItemSelect = new ReactiveProperty<bool>();
            // ConfigTabItemKind
            this.ConfigTabAddItemStates = new ReactiveProperty<string>();
            // RawDataList
            this.RawDataList = new ReactiveProperty<List<CameraRebootRawLog>>();
            // A new ReactiveProperty<string> starts with a null Value, so these identifiers read
            // as null until Create or a binding sets them.
            this.ErrorIdent = new ReactiveProperty<string>();

            this.LinkIdent = new ReactiveProperty<string>();

            this.WarningIdent = new ReactiveProperty<string>();

            this.Warning = new ReactiveProperty<string>();
            // BoothistIdent
            this.BoothistIdent = new ReactiveProperty<string>();
            // Deal
            this.Deal = new ReactiveProperty<string>();
            // FilePath
            this.FilePath = new ReactiveProperty<string>();
            // ProductName
            this.ProductName = new ReactiveProperty<CameraItem>();
            // IpAddress
            this.IpAddress = new ReactiveProperty<string>();
            // IpAddressSort
            this.IpAddressSort = new ReactiveProperty<string>();
            // CamVersion
            this.CamVersion = new ReactiveProperty<CameraItem>();
            // CamVersion1stLoder
            this.CamVersion1stLoder = new ReactiveProperty<CameraItem>();
            // CamVersionUboot
            this.CamVersionUboot = new ReactiveProperty<CameraItem>();
            // CamVersionSafe
            this.CamVersionSafe = new ReactiveProperty<CameraItem>();
            // CamVersionPrevious
            this.CamVersionPrevious = new ReactiveProperty<string>();
            // CamVersion1stLoderPrevious
            this.CamVersion1stLoderPrevious = new ReactiveProperty<string>();
            // CamVersionUbootPrevious
            this.CamVersionUbootPrevious = new ReactiveProperty<string>();
            // CamVersionSafePrevious
            this.CamVersionSafePrevious = new ReactiveProperty<string>();
            // SerialNumber
            this.SerialNumber = new ReactiveProperty<CameraItem>();
            // Product Date
            this.ProductDate = new ReactiveProperty<CameraItem>();
            // BootCount
            this.BootCount = new ReactiveProperty<string>();
            // CamActiveTime
            this.CamActiveTime = new ReactiveProperty<CameraItem>();
            // MacAddress
            this.MacAddress = new ReactiveProperty<string>();
            // TimeStamp
            this.TimeStamp = new ReactiveProperty<string>();
            // FilePath
            this.FilePath = new ReactiveProperty<string>();
            // WithBootNum
            this.WithBootNum = new ReactiveProperty<int>();


            // CameraConfigTabData
            this.CamConfData = new ReactiveProperty<CameraConfigTabData>();
            // Like every property here, CamCpu starts at its type's default value: null for the
            // object types, false for the flags and 0 for WithBootNum. Only Create or a view
            // binding fills it.
            this.CamCpu = new ReactiveProperty<CamCpuInfo>();
            // AVSC
            this.AvscInfo = new ReactiveProperty<AvscFileInfo>();
        }

        /// <summary>
        /// Builds a view model from an already filled model. filePath is the only value not read
        /// from model. A null model throws NullReferenceException on the first member read,
        /// IsItemSelect.
        /// </summary>
        public static CameraProductInfoViewModel Create(CameraProductInfo model, string filePath)
        {
            // Each "X = { Value = ... }" entry is a nested member initializer. It does not replace
            // X; it sets Value on the instance the constructor created, which is why the private
            // setters are enough. RawDataList receives the model's own List instance, so later
            // edits to that list through either object are seen by both.
            return new CameraProductInfoViewModel()
            {
                // IsItemSelect
                IsItemSelect = { Value = model.IsItemSelect },
                // IsConfigTabItemSelect
                IsConfigTabItemSelect = { Value = model.IsConfigTabItemSelect },
                // ConfigTabItemKind
                ConfigTabAddItemStates = { Value = model.ConfigTabAddItemStates },
                // RawDataList
                RawDataList = { Value = model.RawDataList },
                ErrorIdent = { Value = model.ErrorIdent },
                LinkIdent = { Value = model.LinkIdent },
                WarningIdent = { Value = model.WarningIdent },
                Warning = { Value = model.Warning },

                // BoothistIdent
                BoothistIdent = { Value = model.BoothistIdent },
                // Deal
                Deal = { Value = model.Deal },
                // ProductName
                ProductName = { Value = model.ProductName },
                // IpAddress
                IpAddress = { Value = model.IpAddress },
                // IpAddressSort
                IpAddressSort = { Value = model.IpAddressSort },
                // CamVersion
                CamVersion = { Value = model.CamVersion },
                // CamVersion1stLoder
                CamVersion1stLoder = { Value = model.CamVersion1stLoder },
                // CamVersionUboot
                CamVersionUboot = { Value = model.CamVersionUboot },
                // CamVersionSafe
                CamVersionSafe = { Value = model.CamVersionSafe },
                // CamVersionPrevious
                CamVersionPrevious = { Value = model.CamVersionPrevious },
                // CamVersion1stLoderPrevious
                CamVersion1stLoderPrevious = { Value = model.CamVersion1stLoderPrevious },
                // CamVersionUbootPrevious
                CamVersionUbootPrevious = { Value = model.CamVersionUbootPrevious },
                // CamVersionSafePrevious
                CamVersionSafePrevious = { Value = model.CamVersionSafePrevious },
                // SerialNumber
                SerialNumber = { Value = model.SerialNumber },
                // Product Date
                ProductDate = { Value = model.ProductDate },
                // BootCount
                BootCount = { Value = model.BootCount },
                // CamActiveTime
                CamActiveTime = { Value = model.CamActiveTime },
                // MacAddress
                MacAddress = { Value = model.MacAddress },
                // TimeStamp
                TimeStamp = { Value = model.TimeStamp },
                // FilePath
                FilePath = { Value = filePath },
                // WithBootNum
                WithBootNum = { Value = model.WithBootNum },
                // CameraConfigTabData
                CamConfData = { Value = model.CamConfData },
                CamCpu = { Value = model.CamCpu },
                AvscInfo = { Value = model.AvscInfo },

            };
        }
    }
}
