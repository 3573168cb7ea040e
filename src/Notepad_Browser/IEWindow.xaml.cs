using System;
using System.Windows;
using System.Windows.Navigation;

namespace Notepad_Browser
{
    /// <summary>
    /// Interaction logic for IEWindow.xaml
    /// </summary>
    public partial class IEWindow : Window
    {
        public IEWindow()
        {
            InitializeComponent();
        }

        private void GoBtn_Click(object sender, RoutedEventArgs e)
        {
            //navigate
            string url = URLTxt.Text;
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                url = "https://" + url;
            // If the text still isn't a valid absolute address, the click is silently ignored and
            // the status label keeps its old text.
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri address))
                WebView.Navigate(address);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //load the homepage
            WebView.Navigate("https://google.com");
        }

        private void WebView_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            //while the web page is loading
            statuslabel.Content = "Loading...";
        }

        private void WebView_Navigated(object sender, NavigationEventArgs e)
        {
            //when the page has finished loading
            statuslabel.Content = "Done!";

            //change the url bar text to the actual web address 
            URLTxt.Text = WebView.Source.ToString();
        }

        /// <summary>
        /// Same homepage as Window_Loaded, so change both together.
        /// </summary>
        private void Homebtn_Click(object sender, RoutedEventArgs e)
        {
            //load the homepage
            WebView.Navigate("https://google.com");
        }

        private void Refreshbtn_Click(object sender, RoutedEventArgs e)
        {
            //reload the webpage
            WebView.Refresh();
        }

        /// <summary>
        /// The check matters because GoForward throws when there is no forward history, so the
        /// button does nothing instead.
        /// </summary>
        private void forwardbtn_Click(object sender, RoutedEventArgs e)
        {
            //go forward one page/web address
            if (WebView.CanGoForward)
                WebView.GoForward();
        }

        private void backwardbtn_Click(object sender, RoutedEventArgs e)
        {
            //go backwards one page/web address
            if (WebView.CanGoBack)
                WebView.GoBack();
        }
    }
}
