/*
 * Holds one text as a default plus Japanese and English versions, all starting empty. Unlike the
 * other models, it raises no change notification.
 */
namespace CameraLogAnalysisAssistTool.Models
{
    public class MuluchLanguageinfo
    {
        public string defoltUse { get; set; }
        public string japanese { get; set; }
        public string english { get; set; }

        public MuluchLanguageinfo()
        {
            defoltUse = "";
            japanese = "";
            english = "";
        }
    }
}
