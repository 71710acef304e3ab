/*
 * Shows the trial-ended control with a buy button. Once MonitorForChanges starts its one-second
 * timer, it polls the phone's licence until the game is no longer a trial, then stops the timer
 * and raises Purchased. The button only opens the store page, and the purchase is noticed only by
 * that polling, so a caller waiting for Purchased has to start monitoring first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Phone.Tasks;
using SI.Common;

namespace BRARARIO.Games.AirHockey
{
    /// <summary>
    /// Tells that the trial has ended and offers to buy the game.
    /// </summary>
    public partial class TrialExpired : UserControl
    {
        private DispatcherTimer _licenseTimer;

        public TrialExpired()
        {
            InitializeComponent();

            _licenseTimer = new DispatcherTimer();
            _licenseTimer.Interval = TimeSpan.FromSeconds(1);
            _licenseTimer.Tick += new EventHandler(_licenseTimer_Tick);

            this.BuyButton.Click += new RoutedEventHandler(BuyButton_Click);
        }

        /// <summary>
        /// Raised once the licence stops being a trial.
        /// </summary>
        public event EventHandler Purchased;

        public void MonitorForChanges()
        {
            _licenseTimer.Start();
        }

        public void StopMonitoringForChanges()
        {
            _licenseTimer.Stop();
        }

        void _licenseTimer_Tick(object sender, EventArgs e)
        {
            if (!Utility.IsATrial())
            {
                // The timer is stopped before the event is raised, so Purchased fires once even if
                // the licence is still checked later.
                _licenseTimer.Stop();
                if (Purchased != null)
                {
                    Purchased(this, EventArgs.Empty);
                }
            }
        }

        void BuyButton_Click(object sender, RoutedEventArgs e)
        {
            new MarketplaceDetailTask().Show();
        }
    }
}
