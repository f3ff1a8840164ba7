/*
 * Code-behind for a window that shows the given server name in TextBlockServerName, hides its
 * title-bar icon, and closes in the GotIt click handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for ShowAccessRequestsWindow.xaml
    /// </summary>
    public partial class ShowAccessRequestsWindow : Window
    {
        public ShowAccessRequestsWindow(string serverName)
        {
            InitializeComponent();

            TextBlockServerName.Text = serverName;
            this.SetValue(NoIconBehavior.ShowIconProperty, false);
            // XAML bindings resolve against the window itself.
            this.DataContext = this;
        }

        private void GotIt_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
