/*
 * Round-trips AirHockeyVM state through the AirHockey.xml file that BRARARIO.Common.Data reads and
 * writes. The constructor keeps whatever the file held and deletes it, so each test starts without
 * a save. Dispose puts the kept copy back, or deletes the file if there was none. Each test writes
 * through one view model and checks what a newly constructed one loads, including the install date
 * that AirHockeyData records.
 */
using System;
using System.Threading;
using System.Windows;
using BRARARIO.Games.AirHockey.Data;
using Xunit;

// The saving tests share the program's isolated store, which the other tests read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRARARIO.Games.AirHockey.Tests
{
    /// <summary>
    /// Each test puts back what the program's store held before it.
    /// </summary>
    public class SavingTests : IDisposable
    {
        private const string FileName = "AirHockey.xml";
        /// <summary>
        /// Null when ReadObject returned nothing, which Dispose takes to mean there was no file to
        /// restore.
        /// </summary>
        private readonly AirHockeyData _savedBefore;

        public SavingTests()
        {
            _savedBefore = BRARARIO.Common.Data.ReadObject<AirHockeyData>(FileName, false);
            BRARARIO.Common.Data.Delete(FileName);
        }

        public void Dispose()
        {
            if (_savedBefore == null)
            {
                BRARARIO.Common.Data.Delete(FileName);
            }
            else
            {
                BRARARIO.Common.Data.WriteObject(_savedBefore, FileName, false);
            }
        }

        [Fact]
        public void ASavedGameIsResumedByTheNextViewModel()
        {
            // These two readings bracket the first constructor. The install date read back at the
            // end must lie between them, so it is recorded then, and in the same UTC clock.
            DateTime beforeInstall = DateTime.UtcNow;
            AirHockeyVM vm = new AirHockeyVM();
            DateTime afterInstall = DateTime.UtcNow;
            vm.CurrentGame = new AirHockeyGame()
            {
                Mode = AirHockeyGame.GameMode.AIVsAI,
                Level = AirHockeyGame.GameLevel.Advanced,
                Player1Score = 3,
                Player2Score = 4,
                MaxScore = 5,
                Player1Position = new Point(100.5, 150),
                Player2Position = new Point(300, 650.25),
                PuckPosition = new Point(240, 410),
                IsLastContactLHS = true,
            };
            vm.Settings.IsSoundOn = false;
            vm.Settings.IsRightHanded = false;
            vm.TimePlayed = TimeSpan.FromSeconds(95);
            vm.SaveData();
            Thread.Sleep(20);

            // A second view model reads the file back; the fractional coordinates check that
            // points keep their fractions.
            AirHockeyVM resumed = new AirHockeyVM();
            AirHockeyGame game = resumed.CurrentGame;
            Assert.Equal(AirHockeyGame.GameMode.AIVsAI, game.Mode);
            Assert.Equal(AirHockeyGame.GameLevel.Advanced, game.Level);
            Assert.Equal(3, game.Player1Score);
            Assert.Equal(4, game.Player2Score);
            Assert.Equal(5, game.MaxScore);
            Assert.Equal(new Point(100.5, 150), game.Player1Position);
            Assert.Equal(new Point(300, 650.25), game.Player2Position);
            Assert.Equal(new Point(240, 410), game.PuckPosition);
            Assert.True(game.IsLastContactLHS);
            Assert.False(resumed.Settings.IsSoundOn);
            Assert.False(resumed.Settings.IsRightHanded);
            Assert.Equal(TimeSpan.FromSeconds(95), resumed.TimePlayed);
            DateTime installDate = AirHockeyData.Read().InstallDate;
            Assert.InRange(installDate, beforeInstall, afterInstall);
        }

        [Fact]
        public void AfterDeleteDataTheNextViewModelStartsAfresh()
        {
            AirHockeyVM vm = new AirHockeyVM();
            vm.CurrentGame = new AirHockeyGame() { MaxScore = 5 };
            vm.TimePlayed = TimeSpan.FromMinutes(4);
            vm.SaveData();
            Thread.Sleep(20);
            // Taken before DeleteData, so an install date at or after it shows that the fresh view
            // model recorded a new one instead of keeping the old.
            DateTime deleted = DateTime.UtcNow;
            vm.DeleteData();

            AirHockeyVM fresh = new AirHockeyVM();
            Assert.Null(fresh.CurrentGame);
            Assert.Equal(TimeSpan.Zero, fresh.TimePlayed);
            Assert.True(AirHockeyData.Read().InstallDate >= deleted);
        }

        [Fact]
        public void ASavedFileThatIsNotValidGivesFreshData()
        {
            // Stores a string instead of AirHockeyData. The view model is then expected to fall
            // back to defaults (no game, no time played, sound on, right-handed) and to record a
            // new install date.
            BRARARIO.Common.Data.WriteObject("not a saved game", FileName, false);
            DateTime written = DateTime.UtcNow;

            AirHockeyVM vm = new AirHockeyVM();
            Assert.Null(vm.CurrentGame);
            Assert.Equal(TimeSpan.Zero, vm.TimePlayed);
            Assert.True(vm.Settings.IsSoundOn);
            Assert.True(vm.Settings.IsRightHanded);
            Assert.True(AirHockeyData.Read().InstallDate >= written);
        }
    }
}
