/*
 * A dialog that asks for an identity, chosen from the given list, and a password. The caller reads
 * Identity and Password after ShowDialog returns true.
 */
using System.Collections.Generic;
using System.Security;
using System.Windows;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for RDPLoginWindow.xaml
    /// </summary>
    public partial class RDPLoginWindow : Window
    {
        public RDPLoginWindow(List<string> identities)
        {
            InitializeComponent();

            IdentitiesComboBox.ItemsSource = identities;
            IdentitiesComboBox.SelectedIndex = 0;
            this.SetValue(NoIconBehavior.ShowIconProperty, false);
        }

        public string Identity
        {
            // Null when nothing is selected.
            get { return IdentitiesComboBox.SelectedItem as string; }
        }

        public SecureString Password
        {
            get { return PasswordBox.SecurePassword; }
        }

        private void OK_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window that was shown with ShowDialog, and ShowDialog
            // then returns true.
            this.DialogResult = true;
        }
    }
}
