/*
 * Code-behind for a download window that loads its XAML and sets ShowIcon to false, which drops
 * its title-bar icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for DownloadWindow.xaml
    /// </summary>
    public partial class DownloadWindow : Window
    {
        public DownloadWindow()
        {
            this.InitializeComponent();

            this.SetValue(NoIconBehavior.ShowIconProperty, false);
        }
    }
}
