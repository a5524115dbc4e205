/*
 * Carries the data of one master entry on the configuration tab as bindable values: a compare link
 * number, a product link, a data kind, a product name and a version.
 */
using Reactive.Bindings;
using CameraLogAnalysisAssistTool.Models;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Every property starts at its default value, 0 for CompareLink and null for the strings,
    /// until Create fills it.
    /// </summary>
    public class ConfigTabMasterViewModel
    {
        // CompareLink
        public ReactiveProperty<int> CompareLink { get; private set; }
        // ProductLink
        public ReactiveProperty<string> ProductLink { get; private set; }
        // DataKind
        public ReactiveProperty<string> DataKind { get; private set; }
        // ProductName
        public ReactiveProperty<string> ProductName { get; private set; }
        // ProductVersion
        public ReactiveProperty<string> ProductVersion { get; private set; }

        // デフォルトコンストラクタ
        public ConfigTabMasterViewModel()
        {
            // CompareLink
            CompareLink = new ReactiveProperty<int>();
            // ProductLink
            ProductLink = new ReactiveProperty<string>();
            // DataKind
            DataKind = new ReactiveProperty<string>();
            // ProductName
            ProductName = new ReactiveProperty<string>();
            // ProductVersion
            ProductVersion = new ReactiveProperty<string>();
        }

        /// <summary>
        /// Copies the five values of a ConfigTabMasterItem into the instances the constructor
        /// created. The model is read once and not observed afterwards, and a null model throws on
        /// the first read.
        /// </summary>
        public static ConfigTabMasterViewModel Create(ConfigTabMasterItem model)
        {
            return new ConfigTabMasterViewModel()
            {
                // CompareLink
                CompareLink = { Value = model.CompareLink },
                // ProductLink
                ProductLink = { Value = model.ProductLink },
                // DataKind
                DataKind = { Value = model.DataKind },
                // ProductName
                ProductName = { Value = model.ProductName },
                // ProductVersion
                ProductVersion = { Value = model.ProductVersion }
            };
        }
    }
}
