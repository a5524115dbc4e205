/*
 * Holds one row of a configuration comparison tab: a category, a sub-category, a master value and
 * a list of compared values. It keeps a difference count and IsDiff flags in step as compared
 * values are added, replaced or removed. Create and MakeMasterItem build rows, while
 * AddConpaireItem, DeleteConpaireItem and DiffFindAddMaster change them, touching the count only
 * through the helper methods below. DiffCount lives on the Content item; the flags live on
 * Content, SubContent, MasterItem and each compared item. Every helper changes the row it is given
 * in place and returns that same instance.
 */
using Reactive.Bindings;
using System.Collections.Generic;
using static CameraLogAnalysisAssistTool.Models.ConfigTabContentListItem;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class ConfigTabContentListItemViewModel
    {
        // Content
        public ReactiveProperty<confItem> Content { get; private set; }
        // SubContent
        public ReactiveProperty<confItem> SubContent { get; private set; }

        // MasterItem
        public ReactiveProperty<confItem> MasterItem { get; private set; }
        // HikakuItem
        public ReactiveProperty<List<confItem>> HikakuItem { get; private set; }

        public ConfigTabContentListItemViewModel()
        {
            // Content
            this.Content = new ReactiveProperty<confItem>();
            // SubContent
            this.SubContent = new ReactiveProperty<confItem>();

            // MasterItem
            this.MasterItem = new ReactiveProperty<confItem>();
            // HikakuItem
            this.HikakuItem = new ReactiveProperty<List<confItem>>();
        }

        public static ConfigTabContentListItemViewModel Create(ConfigTabContentListItem model)
        {
            return new ConfigTabContentListItemViewModel()
            {
                // Content
                Content = { Value = model.Content },
                // SubContent
                SubContent = { Value = model.SubContent },

                // MasterItem
                MasterItem = { Value = model.MasterItem },
                // HikakuItem
                HikakuItem = { Value = model.HikakuItem },
            };
        }

        /// <summary>
        /// Builds a model row, not a view model, from position selIndex of three parallel lists.
        /// Each list needs more than selIndex entries, or indexing throws
        /// ArgumentOutOfRangeException. The nested initializers set Item on objects that the
        /// ConfigTabContentListItem(colMaxNum) constructor must already have created.
        /// </summary>
        public static ConfigTabContentListItem MakeMasterItem(List<string> categoryList, List<string> subCategoryList, List<string> masterItemList, int selIndex, int colMaxNum)
        {
            return new ConfigTabContentListItem(colMaxNum)
            {
                // Content
                Content = { Item = categoryList[selIndex] },
                // SubContent
                SubContent = { Item = subCategoryList[selIndex] },
                // MasterItem
                MasterItem = { Item = masterItemList[selIndex] }
            };
        }

        /// <summary>
        /// Writes itemTemp into compared slot configTabItemPosition, counted from 1 so that slot 1
        /// is HikakuItem[0]; a position above Count leaves the row unchanged. The old value's
        /// difference is undone before the slot is overwritten, because DiffInit compares the value
        /// still in the slot with the master. Example: master "A", slot 2 holds "B" with IsDiff and
        /// DiffCount 1. Adding "A" at position 2 drops the count to 0 and clears the row flags; "A"
        /// then matches the master, so slot 2 ends with IsDiff false.
        /// </summary>
        public static ConfigTabContentListItemViewModel AddConpaireItem(ConfigTabContentListItemViewModel configTabCamdata, int configTabItemPosition, string itemTemp)
        {
            if (configTabCamdata.HikakuItem.Value.Count > configTabItemPosition - 1)
            {
                bool diffFlag = false;
                //既に差分として数えた値を置き換える場合は、その差分を戻す
                if (configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].IsDiff)
                {
                    configTabCamdata = DiffInit(configTabCamdata, configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].Item);
                }
                configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].Item = itemTemp;
                // An empty master means no master is set, so nothing counts as a difference.
                // Otherwise a value unlike the master adds one to DiffCount.
                if (configTabCamdata.MasterItem.Value.Item != "" && configTabCamdata.MasterItem.Value.Item != itemTemp)
                {
                    diffFlag = true;
                    //Diff フラグを切り替えます
                    configTabCamdata = DiffConfAddItem(configTabCamdata);
                }
                configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].IsDiff = diffFlag;
            }

            return configTabCamdata;
        }

        /// <summary>
        /// Position 0 stands for the master column and resets every difference in the row. Other
        /// positions, counted from 1 as in AddConpaireItem, undo their own counted difference and
        /// empty the slot to null, which DiffFindAddMaster then skips.
        /// </summary>
        public static ConfigTabContentListItemViewModel DeleteConpaireItem(ConfigTabContentListItemViewModel configTabCamdata, int configTabItemPosition)
        {
            if (configTabItemPosition == 0)
            {
                //masterの場合
                configTabCamdata = MasterDeleteDiffInit(configTabCamdata);
            }
            else
            {
                if (configTabCamdata.HikakuItem.Value.Count > configTabItemPosition - 1)
                {
                    //差分として数えた値のみ差分を戻す
                    if (configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].IsDiff)
                    {
                        configTabCamdata = DiffInit(configTabCamdata, configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].Item);
                    }
                    configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].Item = null;
                    configTabCamdata.HikakuItem.Value[configTabItemPosition - 1].IsDiff = false;
                }
            }
            return configTabCamdata;
        }
        // ディファレンスを戻す
        private static ConfigTabContentListItemViewModel DiffInit(ConfigTabContentListItemViewModel confData, string hikakuItem)
        {
            // Only a value that differs from the current master was ever counted, so an equal
            // value leaves the count alone. Flags are cleared only once the count reaches zero,
            // and the clamp keeps the count from going negative.
            if (confData.MasterItem.Value.Item != hikakuItem)
            {
                confData.Content.Value.DiffCount--;
                if (confData.Content.Value.DiffCount <= 0)
                {
                    confData.Content.Value.DiffCount = 0;
                    confData.Content.Value.IsDiff = false;

                    confData.SubContent.Value.IsDiff = false;
                    confData.MasterItem.Value.IsDiff = false;
                }
            }
            return confData;
        }
        // マスタが削除された場合は、全部戻す
        private static ConfigTabContentListItemViewModel MasterDeleteDiffInit(ConfigTabContentListItemViewModel confData)
        {
            // Compared values are kept; only the master text and all difference state are cleared,
            // so DiffFindAddMaster can recount from zero once a new master is written.
            confData.Content.Value.DiffCount = 0;
            confData.MasterItem.Value.Item = "";
            confData.Content.Value.IsDiff = false;
            confData.SubContent.Value.IsDiff = false;
            confData.MasterItem.Value.IsDiff = false;
            foreach (var x in confData.HikakuItem.Value)
            {
                x.IsDiff = false;
            }
            return confData;
        }
        // ディファレンスを増やします
        public static ConfigTabContentListItemViewModel DiffConfAddItem(ConfigTabContentListItemViewModel confData)
        {
            // Adds one difference per call and raises the row-level flags. The caller sets the
            // compared item's own IsDiff.
            confData.Content.Value.DiffCount++;
            confData.Content.Value.IsDiff = true;

            confData.SubContent.Value.IsDiff = true;
            confData.MasterItem.Value.IsDiff = true;
            return confData;
        }
        // マスタの文字を貼り替えた後の処理
        public static ConfigTabContentListItemViewModel DiffFindAddMaster(ConfigTabContentListItemViewModel confData)
        {
            // Counts every non-null compared value that differs from the master. DiffCount is not
            // reset first and matching items keep their old IsDiff, so the count equals the number
            // of differing values only when the row starts from zero, as after
            // MasterDeleteDiffInit. Example: master "A" with values "A", "B", null and "C",
            // starting from zero, gives DiffCount 2.
            foreach (var x in confData.HikakuItem.Value)
            {
                if ((confData.MasterItem.Value.Item != x.Item) && (x.Item != null))
                {
                    confData = DiffConfAddItem(confData);
                    x.IsDiff = true;
                }
            }
            return confData;
        }
    }
}
