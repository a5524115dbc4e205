/*
 * Builds, once, a read-only list of languages from AllConfig.LANGUAGE_LIST and exposes it through
 * the static Instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace CameraLogAnalysisAssistTool.Models
{
    public class LanguageManager
    {

        public static LanguageManager Instance { get; } = new LanguageManager();
        public ReadOnlyObservableCollection<Language> Language { get; }

        private LanguageManager()
        {
            var temp = new ObservableCollection<Language>();

            // AllConfigで定義した言語名一覧
            foreach (var p in Enum.GetNames(typeof(AllConfig.LANGUAGE_LIST)).Select((value, index) => new { value, index }))
            {
                // Index is the name's position in Enum.GetNames, which sorts names by their
                // underlying values. It therefore equals the enum value only when the values run
                // 0, 1, 2 without gaps.
                temp.Add(new Language { Name = p.value, Index = p.index });
            }

            Language = new ReadOnlyObservableCollection<Language>(temp);
        }
    }
}
