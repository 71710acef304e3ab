/*
 * Drives a GameSurfaceBase subclass by calling its tick handler from the test, so no timer is
 * involved, and counts the fixed-size steps each tick raises through FrameTick. With a 4 ms step
 * and a 20 ms cap, the cases check no steps before starting, one step on a first tick, a capped
 * catch-up after a stall, and a fresh start after stopping.
 */
using System;
using System.Threading;
using Xunit;

namespace BRARARIO.Games.AirHockey.Tests
{
    public class GameSurfaceBaseTests
    {
        /// <summary>
        /// The smallest surface: ticks come from the test instead of timers.
        /// </summary>
        private class TickedSurface : GameSurfaceBase
        {
            public int Steps;

            public TickedSurface()
            {
                this.DesiredTimestep = TimeSpan.FromMilliseconds(4);
                this.MaxTimestep = TimeSpan.FromMilliseconds(20);
                this.FrameTick += (sender, e) =>
                {
                    // Every step must report exactly DesiredTimestep, not the real time that
                    // passed.
                    Assert.Equal(this.DesiredTimestep, e.ElapsedTime);
                    this.Steps++;
                };
            }

            protected override void OnStart()
            {
            }

            protected override void OnStop()
            {
            }

            public int Tick()
            {
                this.Steps = 0;
                HandleTick();
                return this.Steps;
            }
        }

        [Fact]
        public void NothingHappensWhileNotRunning()
        {
            TickedSurface surface = new TickedSurface();
            Thread.Sleep(30);

            Assert.Equal(0, surface.Tick());
        }

        [Fact]
        public void TheFirstTickRunsOneStepAndAStallIsCappedAtMaxTimestep()
        {
            TickedSurface surface = new TickedSurface();
            surface.StartGame();
            Assert.Equal(1, surface.Tick());

            Thread.Sleep(60);
            // 60 ms passed, but only MaxTimestep counts: 20 ms / 4 ms = 5 steps, not 15.
            Assert.Equal(5, surface.Tick());
        }

        [Fact]
        public void StoppingAndStartingAgainBeginsWithOneStep()
        {
            TickedSurface surface = new TickedSurface();
            surface.StartGame();
            surface.Tick();
            Thread.Sleep(60);
            surface.StopGame();
            Assert.Equal(0, surface.Tick());

            surface.StartGame();
            // One step again, so the 60 ms before StopGame is not carried into the restart.
            Assert.Equal(1, surface.Tick());
        }
    }
}
