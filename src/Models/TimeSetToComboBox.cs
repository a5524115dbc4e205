/*
 * Holds one combo box entry's text, which starts as an empty string.
 */
namespace CameraLogAnalysisAssistTool.Models;

public class TimeSetToComboBox
{
    public string ComboTimeItem { get; set; } = "";
}
