/*
 * Gives all views one shared Resources instance through Current and switches the display language
 * at runtime. ChangeCulture sets the culture used for resource strings, then reports Resources as
 * changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;

namespace CameraLogAnalysisAssistTool.Models;

public class ResourceService : INotifyPropertyChanged
{
    public static ResourceService Current { get; } = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    #region 依存関係プロパティ

    private readonly Resources resources = new();
    public Resources Resources => resources;

    #endregion


    #region プロパティ変更通知メソッド

    protected virtual void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    public void ChangeCulture(string name)
    {
        // カルチャの切り替え
        Resources.Culture = System.Globalization.CultureInfo.GetCultureInfo(name);
        // Without this notification, text bound through Resources would keep showing the previous
        // language.
        RaisePropertyChanged(nameof(Resources));

    }
}
