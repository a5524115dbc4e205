/*
 * Checks that switching the culture through ResourceService changes the strings Resources returns,
 * and that each switch raises one PropertyChanged notice named Resources.
 */
using System.Collections.Generic;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;
using Xunit;

namespace CameraLogAnalysisAssistTool.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChangeCulture_SwitchesTheResourcesAndAnnouncesIt()
        {
            var changed = new List<string>();
            ResourceService.Current.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            try
            {
                ResourceService.Current.ChangeCulture("en-US");
                Assert.Equal("Cancel", Resources.Button_Cancel);
                Assert.Equal("This file is not supported", Resources.Message_Unsupported);

                ResourceService.Current.ChangeCulture("ja-JP");
                Assert.Equal("キャンセル", Resources.Button_Cancel);
                Assert.Equal("機能に対応していないファイルです", Resources.Message_Unsupported);

                // Two switches give exactly two notices, both named Resources and not after the
                // individual strings.
                Assert.Equal(new[] { "Resources", "Resources" }, changed);
            }
            finally
            {
                // Resetting the culture in finally means a failed assertion cannot leave English
                // or Japanese strings behind for the other tests.
                Resources.Culture = null;
            }
        }
    }
}
