/*
 * On first use of Instance, builds one read-only list of every system time zone for views to bind
 * to. Each zone is labelled as its display name, a spaced dash and its id.
 */
using System;
using System.Collections.ObjectModel;

namespace CameraLogAnalysisAssistTool.Models;

public class TimeAxisManager
{
    public static TimeAxisManager Instance { get; } = new TimeAxisManager();
    public ReadOnlyObservableCollection<TimeAxis> TimeAxis { get; }

    private TimeAxisManager()
    {
        var sysTimeZoneInfo = TimeZoneInfo.GetSystemTimeZones();
        var timeAxis = new ObservableCollection<TimeAxis>();
        foreach (var item in sysTimeZoneInfo)
        {
            timeAxis.Add(
                new TimeAxis()
                {
                    TimeName = item.DisplayName + " -  " + item.Id
                }
            );
        }
        // The read-only wrapper keeps callers from adding or removing zones.
        TimeAxis = new ReadOnlyObservableCollection<TimeAxis>(timeAxis);
    }
}
