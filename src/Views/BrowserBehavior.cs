using System.Windows;
using System.Windows.Controls;

namespace SyleLia.Views
{
    /// <summary>
    /// Used to set the html content of a WebBrowser control
    /// which normally doesn't support assignment in its XAML
    /// without having to use code behind.
    /// </summary> 
    /// https://stackoverflow.com/questions/8123780/binding-in-webbrowser-control-using-mvvm
    class BrowserBehavior
    {
        public static readonly DependencyProperty HtmlProperty = DependencyProperty.RegisterAttached(
            "Html",
            typeof(string),
            typeof(BrowserBehavior),
            new FrameworkPropertyMetadata(OnHtmlChanged));

        [AttachedPropertyBrowsableForType(typeof(WebBrowser))]
        public static string GetHtml(WebBrowser d)
        {
            return (string)d.GetValue(HtmlProperty);
        }

        public static void SetHtml(WebBrowser d, string value)
        {
            d.SetValue(HtmlProperty, value);
        }

        static void OnHtmlChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser webBrowser = dependencyObject as WebBrowser;
            webBrowser?.NavigateToString(e.NewValue as string ?? "&nbsp;");
        }
    }
}
