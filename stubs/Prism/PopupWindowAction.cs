// Stand-in for Prism.Wpf's Prism.Interactivity.PopupWindowAction: on an interaction request it shows
// WindowContent in a window titled with the notification's Title, owned by the element's window.
// A data context that is IInteractionRequestAware is handed the notification and a
// FinishInteraction that closes the window; any other content gets the notification as its data
// context. The request's callback runs once the window has closed.
using System;
using System.Windows;
using System.Windows.Interactivity;
using Prism.Interactivity.InteractionRequest;

namespace Prism.Interactivity
{
    public class PopupWindowAction : TriggerAction<FrameworkElement>
    {
        public static readonly DependencyProperty WindowContentProperty =
            DependencyProperty.Register("WindowContent", typeof(FrameworkElement), typeof(PopupWindowAction));

        public static readonly DependencyProperty IsModalProperty =
            DependencyProperty.Register("IsModal", typeof(bool), typeof(PopupWindowAction));

        public static readonly DependencyProperty CenterOverAssociatedObjectProperty =
            DependencyProperty.Register("CenterOverAssociatedObject", typeof(bool), typeof(PopupWindowAction));

        public FrameworkElement WindowContent
        {
            get { return (FrameworkElement)GetValue(WindowContentProperty); }
            set { SetValue(WindowContentProperty, value); }
        }

        public bool IsModal
        {
            get { return (bool)GetValue(IsModalProperty); }
            set { SetValue(IsModalProperty, value); }
        }

        public bool CenterOverAssociatedObject
        {
            get { return (bool)GetValue(CenterOverAssociatedObjectProperty); }
            set { SetValue(CenterOverAssociatedObjectProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            if (!(parameter is InteractionRequestedEventArgs args))
            {
                return;
            }
            Window window = new Window
            {
                Title = args.Context.Title,
                Content = WindowContent,
                SizeToContent = SizeToContent.WidthAndHeight,
                Owner = AssociatedObject == null ? null : Window.GetWindow(AssociatedObject),
            };
            window.WindowStartupLocation = CenterOverAssociatedObject && window.Owner != null
                ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            if (WindowContent?.DataContext is IInteractionRequestAware aware)
            {
                aware.Notification = args.Context;
                aware.FinishInteraction = () => window.Close();
            }
            else if (WindowContent != null)
            {
                WindowContent.DataContext = args.Context;
            }
            else
            {
                window.Content = args.Context.Content;
            }
            window.Closed += (s, e) =>
            {
                // the content is kept for the next request, so it must leave this window
                window.Content = null;
                args.Callback?.Invoke();
            };
            if (IsModal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }
    }
}
