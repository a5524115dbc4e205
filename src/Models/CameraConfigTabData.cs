/*
 * Bindable row data for the configuration tab: flags, category and subcategory lists, main items
 * and a master item state. Each value is set through Prism's SetProperty, so bindings see only
 * changes that differ from the stored value, and the lists notify only when a new instance
 * replaces the old one.
 */
using CameraLogAnalysisAssistTool.Properties;
using Prism.Mvvm;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Reactive.Bindings;
using System.Reactive;
using System.Windows.Controls;
using System.Windows.Documents;
using static CameraLogAnalysisAssistTool.Models.AllConfig;

namespace CameraLogAnalysisAssistTool.Models
{
    public class CameraConfigTabData : BindableBase
    {
        private string configFileFlg;
        public string ConfigFileFlg
        {
            get { return configFileFlg; }
            set { SetProperty(ref configFileFlg, value); }
        }
        private List<string> categoryList;
        public List<string> CategoryList
        {
            get { return categoryList; }
            set { SetProperty(ref categoryList, value); }
        }
        private List<string> subCategoryList;
        public List<string> SubCategoryList
        {
            get { return subCategoryList; }
            set { SetProperty(ref subCategoryList, value); }
        }
        private List<string> mainItem;
        public List<string> MainItem
        {
            get { return mainItem; }
            set { SetProperty(ref mainItem, value); }
        }
        /// <summary>
        /// This is held as a string, not as CONFIGTAB_MASTER_ITEM_STATES from the statically
        /// imported AllConfig. If it carries one of that enum's states, comparing it goes through
        /// the member's name text, such as "MASTERADD".
        /// </summary>
        private string masterItemStates;
        public string MasterItemStates
        {
            get { return masterItemStates; }
            set { SetProperty(ref masterItemStates, value); }
        }
        private int configAddedFileFlg;
        public int ConfigAddedFileFlg
        {
            get { return configAddedFileFlg; }
            set { SetProperty(ref configAddedFileFlg, value); }
        }
    }
}
