/*
 * Bindable holder for one time zone label; it starts empty and notifies views when changed.
 */
using Prism.Mvvm;

namespace CameraLogAnalysisAssistTool.Models;

public class TimeAxis : BindableBase
{
    private string timeName;
    public string TimeName
    {
        get { return timeName; }
        set { SetProperty(ref timeName, value); }
    }

    public TimeAxis()
    {
        timeName = "";
    }
}
