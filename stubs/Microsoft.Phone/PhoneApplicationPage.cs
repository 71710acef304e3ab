// Stand-in for the Windows Phone host (Microsoft.Phone.dll), which cannot be had off the phone: a
// WPF Page that tells when it is shown, turns the Escape key into the phone's Back button and
// gives its content the white text of the phone's dark theme.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public enum SupportedPageOrientation { Portrait, Landscape }

    public enum PageOrientation { Portrait, Landscape }

    public class PhoneApplicationPage : Page
    {
        public PhoneApplicationPage()
        {
            this.Foreground = Brushes.White;
            if (Application.Current != null)
            {
                Application.Current.Navigated += Application_Navigated;
            }
            this.Loaded += PhoneApplicationPage_Loaded;
        }

        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }

        /// <summary>
        /// Raised by the Escape key; the program closes unless a handler cancels it.
        /// </summary>
        public event EventHandler<CancelEventArgs> BackKeyPress;

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        void Application_Navigated(object sender, NavigationEventArgs e)
        {
            if (e.Content == this)
            {
                OnNavigatedTo(e);
            }
        }

        void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.PreviewKeyDown -= Window_PreviewKeyDown;
                window.PreviewKeyDown += Window_PreviewKeyDown;
            }
        }

        void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelEventArgs args = new CancelEventArgs();
                if (BackKeyPress != null)
                {
                    BackKeyPress(this, args);
                }
                if (!args.Cancel)
                {
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
