using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
#if WINPHONE
using Microsoft.Phone.Net.NetworkInformation;
using Microsoft.Phone.Tasks;
#endif
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using BRARARIO.Common;
using System.Windows.Threading;
using Box2D.XNA;

namespace BRARARIO.Games.AirHockey
{
    public class GameSurface : GameSurfaceBase
    {
        Storyboard _sb;
        DispatcherTimer _timer;
        DispatcherTimer _timer2;
        DispatcherTimer _timer3;

        public GameSurface()
        {
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromMilliseconds(7);
            _timer.Tick += _timer_Tick;

            _timer2 = new DispatcherTimer();
            _timer2.Interval = TimeSpan.FromMilliseconds(10);
            _timer2.Tick += _timer_Tick;

            _timer3 = new DispatcherTimer();
            _timer3.Interval = TimeSpan.FromMilliseconds(2);
            _timer3.Tick += _timer_Tick;

            _sb = new Storyboard();
            _sb.BeginTime = TimeSpan.FromMilliseconds(3);
            _sb.Completed += new EventHandler(_sb_Completed);
        }
        void _timer_Tick(object sender, EventArgs e)
        {
            HandleTick();
        }
        void _sb_Completed(object sender, EventArgs e)
        {
            HandleTick();
            if (_isRunning)
            {
                _sb.Begin();
            }
        }
        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            HandleTick();

        }
        protected override void OnStart()
        {
            CompositionTarget.Rendering += CompositionTarget_Rendering;
            _timer.Start();
            _timer2.Start();
            _timer3.Start();
            _sb.Begin();
        }
        protected override void OnStop()
        {
            CompositionTarget.Rendering -= CompositionTarget_Rendering;
            _timer.Stop();
            _timer2.Stop();
            _timer3.Stop();
        }
    }
}
