// Stand-in for Prism.Wpf's Prism.Interactivity.InteractionRequest.InteractionRequestTrigger: an
// event trigger on the Raised event of the InteractionRequest bound to SourceObject.
using System.Windows.Interactivity;

namespace Prism.Interactivity.InteractionRequest
{
    public class InteractionRequestTrigger : EventTrigger
    {
        protected override string GetEventName()
        {
            return "Raised";
        }
    }
}
