/*
 * Checks AirHockeyVM and AirHockeyGame without the game surface: scoreboard names and score texts
 * for each mode and hand, own goals, the end score, change notifications, trial expiry and where
 * paddle positions are stored. Each view model comes from CreateViewModel, with the settings and
 * game that the test sets.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BRARARIO.Games.AirHockey.Data;
using Xunit;

namespace BRARARIO.Games.AirHockey.Tests
{
    public class ViewModelTests
    {
        /// <summary>
        /// Settings and CurrentGame are replaced after construction, so the results depend on the
        /// arguments and not on whatever the program's store held.
        /// </summary>
        private static AirHockeyVM CreateViewModel(AirHockeyGame game, bool isRightHanded)
        {
            AirHockeyVM vm = new AirHockeyVM();
            vm.Settings = new AirHockeySettings() { IsRightHanded = isRightHanded };
            vm.CurrentGame = game;
            return vm;
        }

        private static AirHockeyGame CreateGame(AirHockeyGame.GameMode mode)
        {
            return new AirHockeyGame() { Mode = mode, MaxScore = 5 };
        }

        #region Scoreboard labels

        /// <summary>
        /// Right-handed, the human player's label is on the right; left-handed swaps the sides.
        /// With two humans, P1 and P2 follow the same swap, and with two phones both sides read
        /// PHONE either way.
        /// </summary>
        [Theory]
        [InlineData(AirHockeyGame.GameMode.Player1vsAI, true, "PHONE", "ME")]
        [InlineData(AirHockeyGame.GameMode.Player1vsAI, false, "ME", "PHONE")]
        [InlineData(AirHockeyGame.GameMode.Player1VsPlayer2, true, "P1", "P2")]
        [InlineData(AirHockeyGame.GameMode.Player1VsPlayer2, false, "P2", "P1")]
        [InlineData(AirHockeyGame.GameMode.AIVsAI, true, "PHONE", "PHONE")]
        [InlineData(AirHockeyGame.GameMode.AIVsAI, false, "PHONE", "PHONE")]
        public void ScoreboardNamesFollowTheModeAndTheHand(AirHockeyGame.GameMode mode, bool isRightHanded, string lhsName, string rhsName)
        {
            AirHockeyVM vm = CreateViewModel(CreateGame(mode), isRightHanded);

            Assert.Equal(lhsName, vm.LHSPlayerName);
            Assert.Equal(rhsName, vm.RHSPlayerName);
        }

        [Fact]
        public void NamesComeInLongLowerCaseAndYouForms()
        {
            // Going by these cases, the third flag gives lower case and the first flag false gives
            // the long PLAYER forms for two players. In the one-player layout, the second flag
            // gives YOU where the short label is ME.
            AirHockeyVM twoPlayers = CreateViewModel(CreateGame(AirHockeyGame.GameMode.Player1VsPlayer2), true);
            Assert.Equal("PLAYER 1", twoPlayers.GetLHSPlayerName(false, false, false));
            Assert.Equal("player 2", twoPlayers.GetRHSPlayerName(false, false, true));

            AirHockeyVM onePlayer = CreateViewModel(CreateGame(AirHockeyGame.GameMode.Player1vsAI), true);
            Assert.Equal("YOU", onePlayer.GetRHSPlayerName(true, true, false));
            Assert.Equal("phone", onePlayer.GetLHSPlayerName(true, true, true));
            // Turning left-handed moves the human's label to the left side.
            onePlayer.Settings.IsRightHanded = false;
            Assert.Equal("you", onePlayer.GetLHSPlayerName(true, true, true));
            Assert.Equal("PHONE", onePlayer.GetRHSPlayerName(true, true, false));

            AirHockeyVM phones = CreateViewModel(CreateGame(AirHockeyGame.GameMode.AIVsAI), true);
            Assert.Equal("phone", phones.GetRHSPlayerName(false, true, true));
        }

        [Fact]
        public void WithNoGameTheLabelsTakeTheOnePlayerLayout()
        {
            // With no game the labels fall back to the one-player layout and both scores show 00.
            AirHockeyVM vm = CreateViewModel(null, true);
            Assert.Equal("PHONE", vm.LHSPlayerName);
            Assert.Equal("ME", vm.RHSPlayerName);
            Assert.Equal("00", vm.LHSScoreText);
            Assert.Equal("00", vm.RHSScoreText);

            vm.Settings.IsRightHanded = false;
            Assert.Equal("me", vm.GetLHSPlayerName(true, false, true));
            Assert.Equal("phone", vm.GetRHSPlayerName(true, false, true));
        }

        [Fact]
        public void ScoresShowInTwoDigitsAndSwapWhenLeftHanded()
        {
            AirHockeyGame game = CreateGame(AirHockeyGame.GameMode.Player1vsAI);
            game.Player1Score = 3;
            game.Player2Score = 4;
            AirHockeyVM vm = CreateViewModel(game, true);
            // Scores are padded to two digits. Right-handed, the left shows Player1Score and the
            // right Player2Score; left-handed reverses them.
            Assert.Equal("03", vm.LHSScoreText);
            Assert.Equal("04", vm.RHSScoreText);

            vm.Settings.IsRightHanded = false;
            Assert.Equal("04", vm.LHSScoreText);
            Assert.Equal("03", vm.RHSScoreText);
        }

        #endregion

        #region Goals and the end of a game

        /// <summary>
        /// An own goal is exactly the case where the goal side matches the side of the last
        /// contact: true with true and false with false.
        /// </summary>
        [Theory]
        [InlineData(true, true, true)]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void AGoalIntoTheNetOfTheLastContactIsAnOwnGoal(bool isLastContactLHS, bool goalOnLeftSide, bool isOwnGoal)
        {
            AirHockeyGame game = CreateGame(AirHockeyGame.GameMode.Player1VsPlayer2);
            game.IsLastContactLHS = isLastContactLHS;
            AirHockeyVM vm = CreateViewModel(game, true);

            Assert.Equal(isOwnGoal, vm.IsOwnGoal(goalOnLeftSide));
        }

        [Fact]
        public void TheGameEndsWhenEitherSideReachesMaxScore()
        {
            AirHockeyGame game = CreateGame(AirHockeyGame.GameMode.Player1vsAI);
            game.Player1Score = 4;
            game.Player2Score = 4;
            // 4 to 4 with MaxScore 5 is not the end; either side reaching 5 is, whatever the other
            // has.
            Assert.False(game.IsEndScoreReached());

            game.Player2Score = 5;
            Assert.True(game.IsEndScoreReached());

            game.Player1Score = 5;
            game.Player2Score = 0;
            Assert.True(game.IsEndScoreReached());
        }

        [Fact]
        public void AScoreRaisesPropertyChangedOnlyWhenItChanges()
        {
            AirHockeyGame game = CreateGame(AirHockeyGame.GameMode.Player1vsAI);
            List<string> raised = new List<string>();
            game.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            // Each score is set twice to the same value; only the first set of each must raise
            // PropertyChanged, in this order.
            game.Player1Score = 1;
            game.Player1Score = 1;
            game.Player2Score = 2;
            game.Player2Score = 2;

            Assert.Equal(new[] { "Player1Score", "Player2Score" }, raised);
        }

        [Fact]
        public void ScoreboardRefreshesRaiseTheFourBoundNames()
        {
            AirHockeyVM vm = CreateViewModel(CreateGame(AirHockeyGame.GameMode.Player1vsAI), true);
            List<string> raised = new List<string>();
            vm.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            // Both calls must raise exactly these four names, in this order, and nothing else.
            string[] bound = { "LHSPlayerName", "RHSPlayerName", "LHSScoreText", "RHSScoreText" };

            vm.NotifyScoreboardChanged();
            Assert.Equal(bound, raised);

            raised.Clear();
            vm.SwapSides();
            Assert.Equal(bound, raised);
        }

        #endregion

        [Fact]
        public void OnlyATrialExpiresAndOnlyPastFiveMinutes()
        {
            AirHockeyVM vm = CreateViewModel(null, true);
            // With 3 minutes already played, the cases put the trial limit at five minutes: 3 + 2
            // = 5 is not expired, but one second more is. Without a trial nothing expires, even
            // after an hour.
            vm.TimePlayed = TimeSpan.FromMinutes(3);

            Assert.False(vm.IsTrialThatExpired(false, TimeSpan.FromHours(1)));
            Assert.False(vm.IsTrialThatExpired(true, TimeSpan.FromMinutes(2)));
            Assert.True(vm.IsTrialThatExpired(true, TimeSpan.FromMinutes(2) + TimeSpan.FromSeconds(1)));
        }

        [Fact]
        public void PaddlePositionsAreStoredByPlayerAccordingToTheHand()
        {
            Point left = new Point(100, 150);
            Point right = new Point(300, 650);
            AirHockeyGame game = CreateGame(AirHockeyGame.GameMode.Player1VsPlayer2);
            AirHockeyVM vm = CreateViewModel(game, true);
            // Right-handed, the left-side paddle (true) goes to Player1Position and the right-side
            // paddle to Player2Position.
            vm.UpdatePaddlePosition(true, left);
            vm.UpdatePaddlePosition(false, right);
            Assert.Equal(left, game.Player1Position);
            Assert.Equal(right, game.Player2Position);

            vm.Settings.IsRightHanded = false;
            // Left-handed, the same calls land on the other players, so the left position ends in
            // Player2Position.
            vm.UpdatePaddlePosition(true, left);
            vm.UpdatePaddlePosition(false, right);
            Assert.Equal(right, game.Player1Position);
            Assert.Equal(left, game.Player2Position);
        }
    }
}
