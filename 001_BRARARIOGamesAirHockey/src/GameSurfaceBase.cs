/*
 * Runs a fixed-timestep game loop. Derived classes call HandleTick from their own timer.
 * HandleTick measures the real time since the last frame, clamps it, and splits it into whole
 * DesiredTimestep frames, raising FrameTick once for each frame. Any leftover time is carried into
 * the next tick by moving _lastTick back. StartGame and StopGame guard the running flag and call
 * the derived OnStart and OnStop hooks. FramesPerSecond is recounted about once a second from the
 * frames actually raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

using System.Windows.Media.Animation;

/// <summary>
/// Carries the fixed step for one frame, not the wall-clock time that passed.
/// </summary>
public class FrameTickEventArgs : EventArgs
{
    public TimeSpan ElapsedTime { get; set; }
}

namespace BRARARIO.Games.AirHockey
{
    public abstract class GameSurfaceBase
    {
        /// <summary>
        /// Makes the first tick after a start run exactly one frame, because _lastTick may be stale
        /// at that point.
        /// </summary>
        bool _isFirstTick = true;
        protected bool _isRunning;
        protected abstract void OnStart();
        protected abstract void OnStop();

        // these are to calc frame rate
        int _framesThisSecond;
        DateTime _lastFrameTime;
        DateTime _lastTick = DateTime.Now;
        public TimeSpan MinTimestep { get; set; }
        public TimeSpan MaxTimestep { get; set; }
        public TimeSpan DesiredTimestep { get; set; }

        protected GameSurfaceBase()
        {
            // Caps how much real time one tick may simulate, so a long stall runs at most 250 ms
            // worth of frames instead of a long burst of catch-up frames.
            this.MaxTimestep = TimeSpan.FromMilliseconds(250);
        }

        public bool IsRunning { get { return _isRunning; } }
        /// <summary>
        /// Example: with a 20 ms step and 55 ms elapsed, two frames are raised and 15 ms is left
        /// over. _lastTick is set to now minus 15 ms, so that time counts toward the next tick.
        /// Ticks shorter than MinTimestep raise nothing and leave _lastTick alone, so their time
        /// builds up. DesiredTimestep must be positive for the loop to end.
        /// </summary>
        protected void HandleTick()
        {
            if (_isRunning)
            {
                DateTime currentTime = DateTime.Now;
                TimeSpan elapsedSinceLastTick;
                if (_isFirstTick)
                {
                    elapsedSinceLastTick = this.DesiredTimestep;
                }
                else
                {
                    elapsedSinceLastTick = currentTime - _lastTick;
                }
                if (elapsedSinceLastTick >= this.MinTimestep)
                {
                    if (elapsedSinceLastTick > this.MaxTimestep)
                    {
                        elapsedSinceLastTick = this.MaxTimestep;
                    }
                    // Checking _isRunning inside the loop lets a FrameTick handler that calls
                    // StopGame end the loop at once.
                    while (_isRunning && elapsedSinceLastTick >= this.DesiredTimestep)
                    {
                        RaiseFrameTick(this.DesiredTimestep);
                        CalculateFPS();
                        elapsedSinceLastTick -= this.DesiredTimestep;
                        _lastTick = DateTime.Now - elapsedSinceLastTick;
                    }
                }
            }
        }
        void RaiseFrameTick(TimeSpan elapsedTime)
        {
            FrameTickEventArgs args = null;
            _isFirstTick = false;

            args = new FrameTickEventArgs() { ElapsedTime = elapsedTime };
            if (FrameTick != null)
                FrameTick(this, args);
        }

        /// <summary>
        /// _lastFrameTime starts at DateTime's default, so the first frame publishes a rate of 1.
        /// After that, the count is published each time a second or more has passed.
        /// </summary>
        void CalculateFPS()
        {
            _framesThisSecond += 1;
            DateTime getDateTimeNow = DateTime.Now; // we could query DateTime.Now in this loop up to ~50 times per second, this saves some overhead
            TimeSpan timeElapsed = getDateTimeNow - _lastFrameTime;
            if (timeElapsed.TotalSeconds >= 1)
            {
                FramesPerSecond = _framesThisSecond;
                _framesThisSecond = 0;
                _lastFrameTime = getDateTimeNow;
            }
        }
        public int FramesPerSecond { get; set; }
        public event EventHandler<FrameTickEventArgs> FrameTick;
        /// <summary>
        /// OnStart runs before the flag is set, so no tick is processed while start-up is still
        /// running.
        /// </summary>
        public void StartGame()
        {
            if (!_isRunning)
            {
                OnStart();
                _isRunning = true;
            }
        }
        /// <summary>
        /// The flag is cleared before OnStop, so ticks stop first. _isFirstTick is reset so the
        /// next start again begins with a single frame.
        /// </summary>
        public void StopGame()
        {
            if (_isRunning)
            {
                _isRunning = false;
                OnStop();
                _isFirstTick = true;
            }
        }
    }
}
