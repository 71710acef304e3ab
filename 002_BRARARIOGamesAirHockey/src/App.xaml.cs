using System.Windows;
using System.Windows.Navigation;
using BRARARIO.Games.AirHockey.Data;

namespace BRARARIO.Games.AirHockey
{
    public partial class App : Application
    {
        /// <summary>
        /// The one view model, made before the page that reads it.
        /// </summary>
        public static AirHockeyVM ViewModel { get; private set; }

        /// <summary>
        /// The table page; the page sets it when it is made.
        /// </summary>
        public static AirHockeyTable MainPage { get; set; }

        public App()
        {
            ViewModel = new AirHockeyVM();
        }

        private void Application_Launching(object sender, StartupEventArgs e)
        {
            NavigationWindow window = new NavigationWindow();
            // Sized to the page, whose table is 480 x 800.
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ShowsNavigationUI = false;
            window.Navigate(new AirHockeyTable());
            window.Show();
        }

        /// <summary>
        /// The phone's Closing: the time played is added to TimePlayed, and the game is saved
        /// with its positions, so RESUME at the next start continues it.
        /// </summary>
        private void Application_Closing(object sender, ExitEventArgs e)
        {
            MainPage.PauseGame();
            MainPage.SavePositions();
            ViewModel.SaveData();
        }
    }
}
