using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;

namespace Notepad_Browser
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Variables
        /// <summary>
        /// Shorthand for every hide in this class; Hidden, unlike Collapsed, keeps the element's
        /// layout space, so overlays never shift the controls around them.
        /// </summary>
        Visibility hidegetbtn = Visibility.Hidden;
        /// <summary>
        /// Shorthand for every show in this class.
        /// </summary>
        Visibility showgetbtn = Visibility.Visible;
        /// <summary>
        /// Captured once when the window object is created, so by Window_Loaded it is not later
        /// than DateTime.Now under a steady clock; the expiry check relies on that.
        /// </summary>
        DateTime currentdate = DateTime.Now;
        /// <summary>
        /// Cutoff for the expiry check in Window_Loaded; the version texts spell the same date by
        /// hand.
        /// </summary>
        DateTime expirdate = new DateTime(2022, 09, 11);
        /// <summary>
        /// Gates whether WebView22_SourceChanged appends to HistoryList. It starts false, so page
        /// loads before the first typed navigation are not recorded; typed navigation sets it true
        /// and the useragent command sets it false.
        /// </summary>
        bool AddtoList;
        #endregion

        #region Main Window Code
        public MainWindow()
        {
            // Builds the XAML tree and assigns the named controls every handler below uses;
            // nothing may touch them before this call.
            InitializeComponent();
        }
        /// <summary>
        /// Runs once per window instance, including each extra window opened from the menu, and
        /// applies the saved settings before the user can interact.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            #region Date Timeout Code
            // DateTime.CompareTo yields -1, 0 or 1. As currentdate is not after now, the left side
            // is 1 (or 0 within the same tick); the right side is 1 only after the cutoff, so the
            // test holds once it has passed. A run one day after the cutoff gives 1 == 1 and
            // closes; a run one day before gives 1 == -1 and carries on.
            if (DateTime.Now.CompareTo(currentdate) == (DateTime.Now.CompareTo(expirdate)))
            {
                // Hidden first so the window does not sit on screen behind the error box.
                this.Hide();
                // The box has only an OK button, so dismissing it in any way returns OK and the
                // window then closes.
                if (MessageBox.Show("This Software is out of date and has expired! Please use the latest version of Notepad Browser, this software was expired on " + expirdate.ToShortDateString(), "Unable to Open Browser", MessageBoxButton.OK, MessageBoxImage.Error) == MessageBoxResult.OK) 

                {
                    this.Close();
                }
            }
            #endregion

            #region Themes Code

            // Colors are applied only when the theme extension is owned; otherwise the XAML
            // defaults stay. The two inner checks cover both values of IsDarkModeOn.
            if (Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == true)
            {
                if (Notepad_Browser.Properties.Settings.Default.IsDarkModeOn == true)
                {
                    // Same brushes as darkonbtn_Click, and the light pair below matches
                    // darkoffbtn_Click; change them together.
                    MainWindow1.Background = Brushes.DimGray;
                    URLTxt.Foreground = Brushes.White;
                }
                if (Notepad_Browser.Properties.Settings.Default.IsDarkModeOn == false)
                {
                    MainWindow1.Background = Brushes.WhiteSmoke;
                    URLTxt.Foreground = Brushes.Black;
                }
            }

            #endregion

            #region Extensions Code
            // IEModeorOther is a shared menu button: with IE mode owned it opens IEWindow through
            // ieopenbtn_Click, otherwise it only shows placeholder text.
            if (Properties.Settings.Default.IsInternetExplorerPurchased == true)
            {
                IEModeorOther.Content = "Internet Explorer Mode";
                IEModeorOther.Click += ieopenbtn_Click;
            }
            if (Properties.Settings.Default.IsInternetExplorerPurchased == false)
            {
                IEModeorOther.Content = "This is used for extensions";
                // Removing a handler that was never added has no effect in C# events, so this does
                // nothing on a fresh window.
                IEModeorOther.Click -= ieopenbtn_Click;
            }
            #endregion
        }
        #endregion

        #region Web Navigator Code
        /// <summary>
        /// Fires on every change of the view's Source, including redirects, back/forward and
        /// history clicks, so the address box mirrors the current page.
        /// </summary>
        private void WebView22_SourceChanged(object sender, Microsoft.Web.WebView2.Core.CoreWebView2SourceChangedEventArgs e)
        {
            URLTxt.Text = WebView22.Source.ToString();
            // Entries are appended with no duplicate check, so revisiting a page, even through
            // HistoryList itself, adds another item at the end.
            if (AddtoList == true)
            {
                HistoryList.Items.Add(WebView22.Source.ToString());
            }
        }
        /// <summary>
        /// Go button handler; URLTxt_KeyDown repeats this logic for the Enter key, so a change here
        /// must be made there too.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            #region Actual Original Code
            if(!URLTxt.Text.Contains("notepadbrowser://"))
            {
                // CoreWebView2 stays null until the control finishes initializing, so an early
                // click does not navigate.
                if (WebView22 != null && WebView22.CoreWebView2 != null)
                {
                    string address = URLTxt.Text.Contains("://") ? URLTxt.Text : "https://" + URLTxt.Text;
                    try
                    {
                        // Navigate throws ArgumentException when the string is not a usable URI;
                        // the catch leaves the current page shown.
                        WebView22.CoreWebView2.Navigate(address);
                    }
                    catch (ArgumentException)
                    {
                        //not a valid address: stay on the current page
                    }
                }
                // Set even when the view was not ready, so recording starts from the first typed
                // address onward.
                AddtoList = true;
            }
            // Turning recording off means later page changes, such as link clicks, are not added
            // to HistoryList until the next typed address turns it back on.
            if (URLTxt.Text == "notepadbrowser://useragent")
            {
                MessageBox.Show(WebView22.CoreWebView2.Settings.UserAgent, "Your User Agent is:", MessageBoxButton.OK, MessageBoxImage.Information);
                AddtoList = false;
            }
            
            // The version command leaves AddtoList as it was.
            if (URLTxt.Text == "notepadbrowser://version")
            {
                MessageBox.Show("Version: Dev Build: 22000.12" + "Expiration Date: 9/11/2022", "Version Info", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            #endregion
        }
        /// <summary>
        /// Only Enter acts; other keys fall through to normal text editing.
        /// </summary>
        private void URLTxt_KeyDown(object sender, KeyEventArgs e)
        {
            #region Actual Original Code
            if (e.Key == Key.Enter)
            {
                if (!URLTxt.Text.Contains("notepadbrowser://"))
                {
                    if (WebView22 != null && WebView22.CoreWebView2 != null)
                    {
                        string address = URLTxt.Text.Contains("://") ? URLTxt.Text : "https://" + URLTxt.Text;
                        try
                        {
                            WebView22.CoreWebView2.Navigate(address);
                        }
                        catch (ArgumentException)
                        {
                            //not a valid address: stay on the current page
                        }
                    }
                    AddtoList = true;
                }
                if (URLTxt.Text == "notepadbrowser://useragent")
                {
                    MessageBox.Show(WebView22.CoreWebView2.Settings.UserAgent, "Your User Agent is:", MessageBoxButton.OK, MessageBoxImage.Information);
                    AddtoList = false;
                }
                
                if (URLTxt.Text == "notepadbrowser://version")
                {
                    MessageBox.Show("Version: Dev Build: 22000.12 Expiration Date: 9/11/2022", "Version Info", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            #endregion

        }
        #endregion

        #region Main menu code
        /// <summary>
        /// Opens the main menu overlay. WebView2 in WPF draws in its own native window above WPF
        /// content, so the view is hidden for the menu to be seen; the menu actions below bring it
        /// back.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            MainMenu.Visibility = Visibility.Visible;
            WebView22.Visibility = Visibility.Hidden;
        }
        private void DevToolsBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the browser's developer tools in a separate window, then returns from the menu
            // to the page.
            WebView22.CoreWebView2.OpenDevToolsWindow();
            MainMenu.Visibility = Visibility.Hidden;
            WebView22.Visibility = Visibility.Visible;
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Opens the browser's task manager window, then returns from the menu to the page.
            WebView22.CoreWebView2.OpenTaskManagerWindow();
            MainMenu.Visibility = Visibility.Hidden;
            WebView22.Visibility = Visibility.Visible;
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // Opens a fresh MainWindow with its own web view, history list and AddtoList; its
            // Window_Loaded runs the expiry check and reapplies the saved theme and IE mode
            // settings.
            MainWindow main = new MainWindow();
            main.Show();
            MainMenu.Visibility = Visibility.Hidden;
            WebView22.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Loads a fixed page for reporting a site and leaves the menu; the menu is hidden even
        /// when the view is not ready to navigate.
        /// </summary>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            if (WebView22 != null && WebView22.CoreWebView2 != null)
            {
                WebView22.CoreWebView2.Navigate("https://www.microsoft.com/en-us/wdsi/support/report-unsafe-site-guest");
            }
            WebView22.Visibility = Visibility.Visible;
            MainMenu.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Loads a fixed search page when the view is ready; overlay visibility is not touched.
        /// </summary>
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            if (WebView22 != null && WebView22.CoreWebView2 != null)
            {
                WebView22.CoreWebView2.Navigate("https://google.com");
            }
        }

        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            // Reload, forward and back act on the view's own navigation history, not on
            // HistoryList.
            WebView22.CoreWebView2.Reload();
        }
        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            WebView22.CoreWebView2.GoForward();
        }

        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            WebView22.CoreWebView2.GoBack();
        }


        #endregion

        #region Extensions Code
        private void WebView22_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
        {

        }

        /// <summary>
        /// Buy flow for the theme: only Yes records it, any other answer changes nothing. Buying
        /// does not switch dark colors on; IsDarkModeOn keeps its saved value until darkonbtn_Click
        /// or darkoffbtn_Click sets it.
        /// </summary>
        private void darkbuybtn_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to install Light/Dark Mode? This application will change this application's interfaces.", "Transaction Pending", MessageBoxButton.YesNo, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    darkbuybtn.Visibility = hidegetbtn;
                    Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased = true;
                    MessageBox.Show("You have successfully bought " + darkproductname.Content, "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
                    // Save persists user settings across runs; without it the flag set above would
                    // last only for this session.
                    Notepad_Browser.Properties.Settings.Default.Save();
                    break;
            }
        }

        /// <summary>
        /// Opens the store in the shared extensions frame, titled "Extensions Store" to tell it
        /// apart from the installed view of Button_Click_11. Every product row is shown and only
        /// the buy buttons follow the saved flags, hidden for owned items. The web view is not
        /// hidden here because the menu that leads here has already hidden it.
        /// </summary>
        private void Button_Click_10(object sender, RoutedEventArgs e)
        {
            #region Light/Dark Mode Extension
            // Frame, title, close button and menu are set only in the two dark-mode blocks; since
            // they test both values of one flag, one of them runs and the store always opens.
            if(Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == true)
            {
                darkbuybtn.Visibility = hidegetbtn;
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions Store";
                darkprice.Visibility = showgetbtn;
                darkproductname.Visibility = showgetbtn;
                sunmoonicon.Visibility = showgetbtn;
                ExtensionsCloseBtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
            }
            #endregion

            #region Notepad Opening Extension Codes
            // Notepad row: the same three items show in both cases; only notebuybtn follows the
            // flag.
            if (Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == true)
            {
                noteproductname.Visibility = showgetbtn;
                noteprice.Visibility = showgetbtn;
                noteicon.Visibility = showgetbtn;
                notebuybtn.Visibility = hidegetbtn;
            }
            if (Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == false)
            {
                noteproductname.Visibility = showgetbtn;
                noteprice.Visibility = showgetbtn;
                noteicon.Visibility = showgetbtn;
                notebuybtn.Visibility = showgetbtn;
            }
            #endregion

            #region Internet Explorer Mode Extension
            // IE row works the same way, with iegetbtn as its buy button.
            if (Notepad_Browser.Properties.Settings.Default.IsInternetExplorerPurchased == true)
            {
                iegetbtn.Visibility = hidegetbtn;
                ieicon.Visibility = showgetbtn;
                ieprice.Visibility = showgetbtn;
                ieproductname.Visibility = showgetbtn;
            }
            if (Notepad_Browser.Properties.Settings.Default.IsInternetExplorerPurchased == false)
            {
                iegetbtn.Visibility = showgetbtn;
                ieicon.Visibility = showgetbtn;
                ieprice.Visibility = showgetbtn;
                ieproductname.Visibility = showgetbtn;
            }
            #endregion

            #region Light/Dark Mode Extension Not Purchased
            if (Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == false)
            {
                darkbuybtn.Visibility = showgetbtn;
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions Store";
                darkprice.Visibility = showgetbtn;
                darkproductname.Visibility = showgetbtn;
                sunmoonicon.Visibility = showgetbtn;
                ExtensionsCloseBtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
            }
            #endregion
        }

        /// <summary>
        /// Opens the installed view in the store's frame, titled "Extensions". The three
        /// Notepad/dark-mode blocks cover every pairing except neither owned, where none runs and
        /// only the IE block can open the frame. Prices and buy buttons are hidden, and on/off,
        /// open and uninstall buttons are shown for owned items.
        /// </summary>
        private void Button_Click_11(object sender, RoutedEventArgs e)
        {
            #region DarkMode/Notepad Combination
            if (Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == true && Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == true)
            {
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions";
                darkproductname.Visibility = showgetbtn;
                sunmoonicon.Visibility = showgetbtn;
                darkoffbtn.Visibility = showgetbtn;
                darkonbtn.Visibility = showgetbtn;
                ExtensionsCloseBtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
                UninstallDarkBtn.Visibility = showgetbtn;
                noteproductname.Visibility = showgetbtn;
                noteprice.Visibility = hidegetbtn;
                noteicon.Visibility = showgetbtn;
                opennotebtn.Visibility = showgetbtn;
                UninstallNoteBtn.Visibility = showgetbtn;
            }
            if (Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == false && Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == true)
            {
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions";
                darkproductname.Visibility = showgetbtn;
                sunmoonicon.Visibility = showgetbtn;
                darkonbtn.Visibility = showgetbtn;
                ExtensionsCloseBtn.Visibility = showgetbtn;
                darkoffbtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
                UninstallDarkBtn.Visibility = showgetbtn;
                noteproductname.Visibility = hidegetbtn;
                noteprice.Visibility = hidegetbtn;
                noteicon.Visibility = hidegetbtn;
                notebuybtn.Visibility = hidegetbtn;
                opennotebtn.Visibility = hidegetbtn;
                UninstallNoteBtn.Visibility = hidegetbtn;
            }
            if (Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == true && Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == false)
            {
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions";
                darkproductname.Visibility = hidegetbtn;
                sunmoonicon.Visibility = hidegetbtn;
                darkoffbtn.Visibility = hidegetbtn;
                darkonbtn.Visibility = hidegetbtn;
                ExtensionsCloseBtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
                UninstallDarkBtn.Visibility = hidegetbtn;
                noteproductname.Visibility = showgetbtn;
                noteprice.Visibility = hidegetbtn;
                noteicon.Visibility = showgetbtn;
                notebuybtn.Visibility = hidegetbtn;
                opennotebtn.Visibility = showgetbtn;
                UninstallNoteBtn.Visibility = showgetbtn;
            }
            #endregion

            #region Internet Explorer Mode Combination
            if (Properties.Settings.Default.IsInternetExplorerPurchased == true)
            {
                extensionsframe.Visibility = showgetbtn;
                extensionstitle.Visibility = showgetbtn;
                extensionstitle.Content = "Extensions";
                ExtensionsCloseBtn.Visibility = showgetbtn;
                MainMenu.Visibility = hidegetbtn;
                iegetbtn.Visibility = hidegetbtn;
                ieicon.Visibility = showgetbtn;
                ieprice.Visibility = hidegetbtn;
                ieproductname.Visibility = showgetbtn;
                ieuninstallbtn.Visibility = showgetbtn;
            }
            // With IE mode not owned its row is hidden, but the frame is left as the blocks above
            // set it.
            if (Properties.Settings.Default.IsInternetExplorerPurchased == false)
            {
                iegetbtn.Visibility = hidegetbtn;
                ieicon.Visibility = hidegetbtn;
                ieprice.Visibility = hidegetbtn;
                ieproductname.Visibility = hidegetbtn;
                ieuninstallbtn.Visibility = hidegetbtn;
            }
            #endregion

            #region Error Detecter Code
            // With nothing owned no block above showed the frame, so the menu stays up and only
            // this error box appears.
            if (Properties.Settings.Default.IsInternetExplorerPurchased == false && Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased == false && Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased == false)
            {
                MessageBox.Show("We found no Extension! Please get extension from Extension Store.", "Browser Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            #endregion
            
        }
        /// <summary>
        /// Closes either extensions view by hiding every control both views can show, then brings
        /// the web view back. A control added to either view must join this list and the uninstall
        /// handlers' lists, or it stays on screen. MainMenu stays hidden, so the user returns
        /// straight to the page.
        /// </summary>
        private void ExtensionsCloseBtn_Click(object sender, RoutedEventArgs e)
        {
            extensionstitle.Visibility = hidegetbtn;
            extensionsframe.Visibility = hidegetbtn;
            darkbuybtn.Visibility = hidegetbtn;
            darkoffbtn.Visibility = hidegetbtn;
            darkonbtn.Visibility = hidegetbtn;
            darkprice.Visibility = hidegetbtn;
            darkproductname.Visibility = hidegetbtn;
            sunmoonicon.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
            ExtensionsCloseBtn.Visibility = hidegetbtn;
            UninstallDarkBtn.Visibility = hidegetbtn;
            noteproductname.Visibility = hidegetbtn;
            noteprice.Visibility = hidegetbtn;
            noteicon.Visibility = hidegetbtn;
            notebuybtn.Visibility = hidegetbtn;
            opennotebtn.Visibility = hidegetbtn;
            UninstallNoteBtn.Visibility = hidegetbtn;
            iegetbtn.Visibility = hidegetbtn;
            ieicon.Visibility = hidegetbtn;
            ieprice.Visibility = hidegetbtn;
            ieproductname.Visibility = hidegetbtn;
            ieuninstallbtn.Visibility = hidegetbtn;
        }

        /// <summary>
        /// Turns dark colors off now and saves the choice; Window_Loaded applies the same brushes
        /// on the next start.
        /// </summary>
        private void darkoffbtn_Click(object sender, RoutedEventArgs e)
        {
            Notepad_Browser.Properties.Settings.Default.IsDarkModeOn = false;
            MainWindow1.Background = Brushes.WhiteSmoke;
            URLTxt.Foreground = Brushes.Black;
            Notepad_Browser.Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Mirror of darkoffbtn_Click with the dark brushes from Window_Loaded.
        /// </summary>
        private void darkonbtn_Click(object sender, RoutedEventArgs e)
        {
            Notepad_Browser.Properties.Settings.Default.IsDarkModeOn = true;
            MainWindow1.Background = Brushes.DimGray;
            URLTxt.Foreground = Brushes.White;
            Notepad_Browser.Properties.Settings.Default.Save();

        }
      

        /// <summary>
        /// Uninstalls the theme: clears both the owned and on flags so Window_Loaded stops applying
        /// colors, and resets this window to the light brushes at once. It then closes the
        /// extensions view the same way ExtensionsCloseBtn_Click does.
        /// </summary>
        private void Button_Click_12(object sender, RoutedEventArgs e)
        {
            #region Light/Dark Mode Extension
            Notepad_Browser.Properties.Settings.Default.IsDarkModeOn = false;
            Notepad_Browser.Properties.Settings.Default.IsDarkModePurchased = false;
            MainWindow1.Background = Brushes.WhiteSmoke;
            URLTxt.Foreground = Brushes.Black;
            #endregion
            #region All of the stuff
            extensionstitle.Visibility = hidegetbtn;
            extensionsframe.Visibility = hidegetbtn;
            darkbuybtn.Visibility = hidegetbtn;
            darkoffbtn.Visibility = hidegetbtn;
            darkonbtn.Visibility = hidegetbtn;
            darkprice.Visibility = hidegetbtn;
            darkproductname.Visibility = hidegetbtn;
            sunmoonicon.Visibility = hidegetbtn;
            UninstallDarkBtn.Visibility = hidegetbtn;
            ExtensionsCloseBtn.Visibility = hidegetbtn;
            noteproductname.Visibility = hidegetbtn;
            noteprice.Visibility = hidegetbtn;
            noteicon.Visibility = hidegetbtn;
            notebuybtn.Visibility = hidegetbtn;
            opennotebtn.Visibility = hidegetbtn;
            UninstallNoteBtn.Visibility = hidegetbtn;
            iegetbtn.Visibility = hidegetbtn;
            ieicon.Visibility = hidegetbtn;
            ieprice.Visibility = hidegetbtn;
            ieproductname.Visibility = hidegetbtn;
            ieuninstallbtn.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
            #endregion
            // The product name comes from the label's Content; Save runs only after the modal box
            // is dismissed.
            MessageBox.Show("You have successfully uninstalled " + darkproductname.Content, "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
            Notepad_Browser.Properties.Settings.Default.Save();
        }

    
    /// <summary>
    /// Loads a fixed feedback page when the view is ready and returns from the menu to the page.
    /// </summary>
    private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            if (WebView22 != null && WebView22.CoreWebView2 != null)
            {
                WebView22.CoreWebView2.Navigate("https://feedback.example/form");
            }
            MainMenu.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
        }
        #region Opennotepad Extension
        /// <summary>
        /// Buy flow for the Notepad launcher, same shape as darkbuybtn_Click: only Yes sets and
        /// saves the flag.
        /// </summary>
        private void notebuybtn_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to install Open Notepad? This extension has no special permissions.", "Transaction Pending", MessageBoxButton.YesNo, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    notebuybtn.Visibility = hidegetbtn;
                    Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased = true;
                    MessageBox.Show("You have successfully bought Open Notepad.", "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
                    Notepad_Browser.Properties.Settings.Default.Save();
                    break;
            }
        }

        /// <summary>
        /// Asks before each launch; Yes starts Notepad with no file argument, so it opens a blank
        /// document. The program is found by name, not by a full path.
        /// </summary>
        private void opennotebtn_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("This extension wants to open Notepad", "Browser Information", MessageBoxButton.YesNo, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    var notepad = new ProcessStartInfo();
                    notepad.FileName = "notepad.exe";
                    notepad.WindowStyle = ProcessWindowStyle.Normal;
                    notepad.Arguments = "";
                    // Each confirmed click starts another process; the returned Process is neither
                    // kept nor waited on.
                    Process.Start(notepad);
                    break;
            }
        }

        /// <summary>
        /// Uninstalls the Notepad launcher: clears only its own flag, leaving the other extensions
        /// as they are, then closes the extensions view like the other uninstall handlers and
        /// saves.
        /// </summary>
        private void UninstallNoteBtn_Click(object sender, RoutedEventArgs e)
        {
            #region Open Notepad Extension
            Notepad_Browser.Properties.Settings.Default.IsNotepadPurchased = false;
            #endregion
            #region All of the stuff
            extensionstitle.Visibility = hidegetbtn;
            extensionsframe.Visibility = hidegetbtn;
            darkbuybtn.Visibility = hidegetbtn;
            darkoffbtn.Visibility = hidegetbtn;
            darkonbtn.Visibility = hidegetbtn;
            darkprice.Visibility = hidegetbtn;
            darkproductname.Visibility = hidegetbtn;
            sunmoonicon.Visibility = hidegetbtn;
            UninstallDarkBtn.Visibility = hidegetbtn;
            ExtensionsCloseBtn.Visibility = hidegetbtn;
            noteproductname.Visibility = hidegetbtn;
            noteprice.Visibility = hidegetbtn;
            noteicon.Visibility = hidegetbtn;
            notebuybtn.Visibility = hidegetbtn;
            opennotebtn.Visibility = hidegetbtn;
            UninstallNoteBtn.Visibility = hidegetbtn;
            iegetbtn.Visibility = hidegetbtn;
            ieicon.Visibility = hidegetbtn;
            ieprice.Visibility = hidegetbtn;
            ieproductname.Visibility = hidegetbtn;
            ieuninstallbtn.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
            #endregion
            MessageBox.Show("You have successfully uninstalled " + noteproductname.Content, "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
            Notepad_Browser.Properties.Settings.Default.Save();
        }
        #endregion

        /// <summary>
        /// Navigates to the clicked entry and closes the history overlay. Clicking the entry that
        /// is already selected raises no SelectionChanged, so it cannot be reopened until another
        /// is picked. The visit is appended again by WebView22_SourceChanged when AddtoList is
        /// true.
        /// </summary>
        private void HistoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (WebView22 != null && WebView22.CoreWebView2 != null)
            {
                WebView22.CoreWebView2.Navigate(HistoryList.SelectedItem.ToString());
            }
            HistoryList.Visibility = hidegetbtn;
            HistoryLabel.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
        }

        /// <summary>
        /// Shows the history overlay from the menu; the view is already hidden by the menu, and
        /// HistoryList_SelectionChanged brings it back.
        /// </summary>
        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            MainMenu.Visibility = hidegetbtn;
            HistoryList.Visibility = showgetbtn;
            HistoryLabel.Visibility = showgetbtn;
        }

        private void Button_Click_15(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Leaves the menu and returns to the page with no other action.
        /// </summary>
        private void Button_Click_16(object sender, RoutedEventArgs e)
        {
            MainMenu.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
        }

        private void Button_Click_17(object sender, RoutedEventArgs e)
        {

        }
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void ExtensionsSearchtxt_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void ExtensionsSearchtxt_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Searchbtn_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Each click opens a separate IEWindow instance. Wired to IEModeorOther only while IE mode
        /// is owned, by Window_Loaded and iegetbtn_Click, and unwired by ieuninstallbtn_Click.
        /// </summary>
        private void ieopenbtn_Click(object sender, RoutedEventArgs e)
        {
            IEWindow ieWindow = new IEWindow();
            ieWindow.Show();
        }
        #region Internet Explorer Extension
        /// <summary>
        /// Buy flow for IE mode. Besides saving the flag it rewires IEModeorOther at once, so the
        /// mode works without reopening the window. As purchase hides this button and uninstall
        /// removes the handler, attach and detach alternate and the menu button keeps at most one
        /// subscription.
        /// </summary>
        private void iegetbtn_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Do you want to install IE Mode? This extension edits the main menu and creates new window.", "Transaction Pending", MessageBoxButton.YesNo, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    iegetbtn.Visibility = hidegetbtn;
                    Notepad_Browser.Properties.Settings.Default.IsInternetExplorerPurchased = true;
                    IEModeorOther.Content = "Internet Explorer Mode";
                    IEModeorOther.Click += ieopenbtn_Click;
                    MessageBox.Show("You have successfully bought IE Mode. ", "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
                    Notepad_Browser.Properties.Settings.Default.Save();
                    break;
            }
        }

        /// <summary>
        /// Uninstalls IE mode: clears the flag, closes the extensions view like the other uninstall
        /// handlers, and detaches ieopenbtn_Click so IEModeorOther goes back to placeholder text in
        /// this window.
        /// </summary>
        private void ieuninstallbtn_Click(object sender, RoutedEventArgs e)
        {
            #region Internet Explorer Mode Extension
            Notepad_Browser.Properties.Settings.Default.IsInternetExplorerPurchased = false;
            #endregion
            #region All of the stuff
            extensionstitle.Visibility = hidegetbtn;
            extensionsframe.Visibility = hidegetbtn;
            darkbuybtn.Visibility = hidegetbtn;
            darkoffbtn.Visibility = hidegetbtn;
            darkonbtn.Visibility = hidegetbtn;
            darkprice.Visibility = hidegetbtn;
            darkproductname.Visibility = hidegetbtn;
            sunmoonicon.Visibility = hidegetbtn;
            UninstallDarkBtn.Visibility = hidegetbtn;
            ExtensionsCloseBtn.Visibility = hidegetbtn;
            noteproductname.Visibility = hidegetbtn;
            noteprice.Visibility = hidegetbtn;
            noteicon.Visibility = hidegetbtn;
            notebuybtn.Visibility = hidegetbtn;
            opennotebtn.Visibility = hidegetbtn;
            UninstallNoteBtn.Visibility = hidegetbtn;
            iegetbtn.Visibility = hidegetbtn;
            ieicon.Visibility = hidegetbtn;
            ieprice.Visibility = hidegetbtn;
            ieproductname.Visibility = hidegetbtn;
            ieuninstallbtn.Visibility = hidegetbtn;
            WebView22.Visibility = showgetbtn;
            #endregion
            IEModeorOther.Content = "This is used for extensions";
            IEModeorOther.Click -= ieopenbtn_Click;
            MessageBox.Show("You have successfully uninstalled " + ieproductname.Content, "Transaction Completed", MessageBoxButton.OK, MessageBoxImage.Information);
            Notepad_Browser.Properties.Settings.Default.Save();
        }
        #endregion
        #endregion

        private void Button_Click_18(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Version: Dev Build: 22000.12 Expiration Date: 9/11/2022", "Version Info", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
