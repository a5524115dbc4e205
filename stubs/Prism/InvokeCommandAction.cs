// Stand-in for Prism.Wpf's Prism.Interactivity.InvokeCommandAction: executes Command when its
// trigger fires, with CommandParameter, or else with the value at TriggerParameterPath in the
// trigger's parameter (such as "Data" of a drop's event arguments), or else that parameter itself.
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Prism.Interactivity
{
    public class InvokeCommandAction : TriggerAction<UIElement>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction));

        public static readonly DependencyProperty TriggerParameterPathProperty =
            DependencyProperty.Register("TriggerParameterPath", typeof(string), typeof(InvokeCommandAction));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public string TriggerParameterPath
        {
            get { return (string)GetValue(TriggerParameterPathProperty); }
            set { SetValue(TriggerParameterPathProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            object commandParameter = CommandParameter;
            if (commandParameter == null)
            {
                commandParameter = parameter;
                if (!string.IsNullOrEmpty(TriggerParameterPath))
                {
                    foreach (string name in TriggerParameterPath.Split('.'))
                    {
                        commandParameter = commandParameter?.GetType().GetProperty(name)?.GetValue(commandParameter);
                    }
                }
            }
            // Prism's InvokeCommandAction, with AutoEnable on by default, also keeps the element's
            // IsEnabled in step with CanExecute; this stub only checks CanExecute before
            // executing.
            if (Command != null && Command.CanExecute(commandParameter))
            {
                Command.Execute(commandParameter);
            }
        }
    }
}
