/*
 * Code-behind for a window that loads its XAML, hides its title-bar icon through NoIconBehavior,
 * and closes itself in the OK click handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for NoUpdatesWindow.xaml
    /// </summary>
    public partial class NoUpdatesWindow : Window
    {
        public NoUpdatesWindow()
        {
            this.InitializeComponent();
            this.SetValue(NoIconBehavior.ShowIconProperty, false);
        }

        private void OK_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
