/*
 * Holds one report line: a title, its data text and a flag. Each one raises change notification
 * through Prism's SetProperty so bound views refresh.
 */
using Prism.Mvvm;

namespace CameraLogAnalysisAssistTool.Models;

public class ReportMasterView : BindableBase
{
    private string itemTitle;
    public string ItemTitle
    {
        get { return itemTitle; }
        set { SetProperty(ref itemTitle, value); }
    }

    private string itemData;
    public string ItemData
    {
        get { return itemData; }
        set { SetProperty(ref itemData, value); }
    }

    private bool isItem;
    public bool IsItem
    {
        get { return isItem; }
        set { SetProperty(ref isItem, value); }
    }

    /// <summary>
    /// Starts with empty strings and false, so bindings never read null.
    /// </summary>
    public ReportMasterView()
    {
        itemTitle = "";
        itemData = "";
        isItem = false;
    }
}
