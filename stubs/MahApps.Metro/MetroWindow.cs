// Stand-in for MahApps.Metro's MahApps.Metro.Controls.MetroWindow: a plain WPF Window without the
// Metro styling.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
