/*
 * A dialog that lists a server's user access methods and lets the user pick one. The list keeps
 * the order of the methods, so SelectedIndex indexes the caller's methods list directly. Example:
 * a method with two conditions, one of them unmet, shows two lines, its short text and then the
 * unmet condition's description.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SyleLia.RPC.Helper;

namespace SyleLia.Views
{
    /// <summary>
    /// Interaction logic for UserAccessMethodWindow.xaml
    /// </summary>
    public partial class UserAccessMethodWindow : Window
    {
        public UserAccessMethodWindow(List<UserAccessMethod> methods, string serverName)
        {
            InitializeComponent();

            TextBlockServerName.Text = serverName;
            // Each entry is the method's text, then the description of every condition not met.
            MethodsListBox.ItemsSource = methods.Select(method => string.Join("\n",
                new[] { method.ShortText }.Concat(method.Conditions.Where(c => !c.ConditionIsMet).Select(c => c.ConditionDescription)))).ToList();
            // Preselects the first method, so pressing OK at once picks method 0.
            MethodsListBox.SelectedIndex = 0;
            this.SetValue(NoIconBehavior.ShowIconProperty, false);
        }

        public int SelectedIndex
        {
            get { return MethodsListBox.SelectedIndex; }
        }

        private void OK_OnClick(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; OK then does nothing and the dialog
            // stays open.
            if (SelectedIndex >= 0)
            {
                this.DialogResult = true;
            }
        }
    }
}
