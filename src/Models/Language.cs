/*
 * Pairs a language's display name with its position number as bindable values. LanguageManager
 * creates one Language for each name in AllConfig.LANGUAGE_LIST. A new instance starts with an
 * empty name and 0.
 */
using System;
using System.Runtime.CompilerServices;

namespace CameraLogAnalysisAssistTool.Models
{
    public class Language : Prism.Mvvm.BindableBase
    {

        private string name;
        /// <summary>
        /// 言語表記
        /// </summary>
        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        private int index;
        /// <summary>
        /// 言語番号
        /// </summary>
        public int Index
        {
            get { return index; }
            set { SetProperty(ref index, value); }
        }


        public Language()
        {
            name = "";
            index = 0;
        }

    }
}
