/*
 * Turns wheel input on the attached element into a bubbling MouseWheel event, so that its
 * ancestors, such as an outer scroll container, get the scroll instead of the element itself.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace CameraLogAnalysisAssistTool.Views
{
    public sealed class BubbleScrollEvent : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.PreviewMouseWheel += this.AssociatedObject_PreviewMouseWheel;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.PreviewMouseWheel -= this.AssociatedObject_PreviewMouseWheel;
            base.OnDetaching();
        }

        private void AssociatedObject_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Handling the preview cuts off the normal route through the element's descendants.
            // The copy then starts at the element and travels only upward.
            e.Handled = true;
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = UIElement.MouseWheelEvent;
            this.AssociatedObject.RaiseEvent(eventArg);
        }
    }
}
