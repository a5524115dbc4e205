// Stand-in for Prism.Wpf's Prism.Mvvm.ViewModelLocator: when AutoWireViewModel is set to true on a
// view, the view model named by convention (Views.X or Views.XView -> ViewModels.XViewModel, in the
// view's assembly) is created and set as the view's DataContext, while the XAML is being loaded.
using System;
using System.Windows;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator),
                new PropertyMetadata(false, AutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        private static void AutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue || !(d is FrameworkElement view))
            {
                return;
            }
            Type viewModelType = GetViewModelType(view.GetType());
            if (viewModelType != null)
            {
                view.DataContext = Activator.CreateInstance(viewModelType);
            }
        }

        /// <summary>The view model type that the naming convention gives for a view type, or null.</summary>
        public static Type GetViewModelType(Type viewType)
        {
            string name = viewType.FullName.Replace(".Views.", ".ViewModels.");
            string suffix = name.EndsWith("View") ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(name + suffix);
        }
    }
}
