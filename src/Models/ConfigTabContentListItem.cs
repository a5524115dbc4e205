/*
 * Models one row of the configuration comparison view: a heading, a subheading, the master value
 * and one confItem for each compared column. Each confItem holds the item text, whether it
 * differs, and a DiffCount. The constructor sizes HikakuItem to the column count up front, so each
 * column index has a slot to fill.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// 比較していくごとの検査結果で表示アイテムの初期化
    /// </summary>
    public class ConfigTabContentListItem : Prism.Mvvm.BindableBase
    {
        private confItem content;
        private confItem subContent;
        private confItem masterItem;
        private List<confItem> hikakuItem;

        /// <summary>
        /// 目次
        /// </summary>
        public confItem Content
        {
            get { return content; }
            set { SetProperty(ref content, value); }
        }

        /// <summary>
        /// サブ目次
        /// </summary>
        public confItem SubContent
        {
            get { return subContent; }
            set { SetProperty(ref subContent, value); }
        }

        /// <summary>
        /// マスター比較用
        /// </summary>
        public confItem MasterItem
        {
            get { return masterItem; }
            set { SetProperty(ref masterItem, value); }
        }

        /// <summary>
        /// カメラ数分あるコレクション単位の比較を構造体で管理しておく用
        /// </summary>
        public List<confItem> HikakuItem
        {
            get { return hikakuItem; }
            set { SetProperty(ref hikakuItem, value); }
        }

        /// <summary>
        /// Config用
        /// 大量にあるので構造体にして管理してまとめておく
        /// </summary>
        public class confItem : Prism.Mvvm.BindableBase
        {
            private string item;
            /// <summary>
            /// 項目名
            /// </summary>
            public string Item
            {
                get { return item; }
                set { SetProperty(ref item, value); }
            }

            private bool isDiff;
            /// <summary>
            /// 違いか
            /// </summary>
            public bool IsDiff
            {
                get { return isDiff; }
                set { SetProperty(ref isDiff, value); }
            }

            /// <summary>
            /// Starts at 0. The class only stores this count; nothing here increments it.
            /// </summary>
            private int diffCount;
            /// <summary>
            /// 最終比較個数
            /// </summary>
            public int DiffCount
            {
                get { return diffCount; }
                set { SetProperty(ref diffCount, value); }
            }

            /// <summary>
            /// 初期化
            /// </summary>
            public confItem()
            {
                item = string.Empty;
                isDiff = false;
                diffCount = 0;
            }
        }

        /// <summary>
        /// マストア情報
        /// </summary>
        /// <param name="colMaxNum"></param>
        public ConfigTabContentListItem(int colMaxNum)
        {
            // Example: colMaxNum 3 gives three confItems, each with Item "", IsDiff false and
            // DiffCount 0. A count of zero or below leaves HikakuItem empty because the loop never
            // runs. Assigning through the properties raises PropertyChanged, although nothing is
            // bound yet.
            Content = new confItem();
            SubContent = new confItem();
            MasterItem = new confItem();
            HikakuItem = new List<confItem>();
            for (int i = 0; i < colMaxNum; ++i)
            {
                var set = new confItem();
                HikakuItem.Add(set);
            }
        }
    }
}
