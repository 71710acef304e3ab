/*
 * Binds the current game and settings, kept in an AirHockeyData loaded at construction, to the
 * scoreboard. Player names and score texts are worked out on each read from the game mode and
 * Settings.IsRightHanded. So when the mode or handedness changes, NotifyScoreboardChanged only has
 * to re-raise the four scoreboard property names. The VM also routes paddle positions to the right
 * player, checks for own goals and trial expiry, and forwards save and delete to the data object.
 */
using System;
using System.Windows;
using SI.Common;

namespace BRARARIO.Games.AirHockey.Data
{
    public class AirHockeyVM : NotifyItem
    {
        public enum CurrentViewType { MainMenu = 0, InGame, SelectGameType, SelectPlayerType, QuitMenu }
        public AirHockeyGame CurrentGame { get { return _data.CurrentGame; }
            set
            {
                _data.CurrentGame = value;
                SendPropertyChanged("");
            }
        }
        public CurrentViewType CurrentView { get; set; }
        public bool IsResuming { get; set; }

        public TimeSpan TimePlayed { get { return _data.TimePlayed; }
            set { _data.TimePlayed = value;}
        }

        /// <summary>
        /// Loaded once in the constructor. Every pass-through property (CurrentGame, TimePlayed,
        /// Settings) reads and writes this instance directly.
        /// </summary>
        AirHockeyData _data;
        public AirHockeyVM()
        {
            _data = AirHockeyData.Read();
        }

        private void UpdateScore(bool isSP1, int score)
        {
            if (this.CurrentGame != null)
            {
                if (isSP1)
                {
                    this.CurrentGame.Player1Score = score;
                    SendPropertyChanged("Player1ScoreText");
                }
                else
                {
                    this.CurrentGame.Player2Score = score;
                    SendPropertyChanged("Player2ScoreText");
                }
            }
        }
        /// <summary>
        /// Changing the mode changes the names the scoreboard shows, so the scoreboard is
        /// re-notified. With no current game, nothing changes and nothing is raised.
        /// </summary>
        public void UpdateGameMode(AirHockeyGame.GameMode newMode)
        {
            if (this.CurrentGame != null)
            {
                this.CurrentGame.Mode = newMode;
                NotifyScoreboardChanged();
            }
        }
        public void NotifyScoreboardChanged()
        {
            SendPropertyChanged("LHSPlayerName");
            SendPropertyChanged("RHSPlayerName");
            SendPropertyChanged("LHSScoreText");
            SendPropertyChanged("RHSScoreText");
        }
        public string LHSPlayerName
        {
            get
            {
                return GetLHSPlayerName(true, false, false);
            }
        }
        public string RHSPlayerName
        {
            get
            {
                return GetRHSPlayerName(true, false, false);
            }
        }
        public bool IsClassic { get; set; }
        /// <summary>
        /// Mirror of GetLHSPlayerName. For example, in Player1vsAI when right-handed, the right
        /// side is "ME" (or "YOU" with reverseMe), and left-handed it is "PHONE". AIVsAI shows
        /// "PHONE" on both sides, whatever the handedness.
        /// </summary>
        public string GetRHSPlayerName(bool shortForm, bool reverseMe, bool isLowerCase)
        {
            if (this.CurrentGame != null)
            {
                if (this.CurrentGame.Mode == AirHockeyGame.GameMode.AIVsAI)
                {
                    return isLowerCase ? "phone" : "PHONE";
                }
                else if (this.CurrentGame.Mode == AirHockeyGame.GameMode.Player1VsPlayer2)
                {
                    string item = SwapIfLeftHanded(shortForm ? "P2" : "PLAYER 2", shortForm ? "P1" : "PLAYER 1");
                    return isLowerCase ? item.ToLower() : item;
                }
                else
                {
                    string item = SwapIfLeftHanded(reverseMe ? "YOU" : "ME", "PHONE");
                    return (isLowerCase) ? item.ToLower() : item;
                }
            }
            string defaultItem = SwapIfLeftHanded("ME", "PHONE");
            return isLowerCase ? defaultItem.ToLower() : defaultItem;
        }
        /// <summary>
        /// shortForm picks "P1"/"P2" over "PLAYER 1"/"PLAYER 2", reverseMe picks "YOU" over "ME",
        /// and isLowerCase lowercases the result. With no current game, the Player1vsAI layout is
        /// used.
        /// </summary>
        public string GetLHSPlayerName(bool shortForm, bool reverseMe, bool isLowerCase)
        {
            if (this.CurrentGame != null)
            {
                if (this.CurrentGame.Mode == AirHockeyGame.GameMode.AIVsAI)
                {
                    return isLowerCase ? "phone" : "PHONE";
                }
                else if(this.CurrentGame.Mode == AirHockeyGame.GameMode.Player1VsPlayer2)
                {
                    string item = SwapIfLeftHanded(shortForm ? "P1" : "PLAYER 1", shortForm ? "P2" : "PLAYER 2");
                    return isLowerCase ? item.ToLower() : item;
                }
                else
                {
                    string item = SwapIfLeftHanded("PHONE", reverseMe ? "YOU" : "ME");
                    return (isLowerCase) ? item.ToLower() : item;
                }
            }
            string defaultItem = SwapIfLeftHanded("PHONE", "ME");
            return isLowerCase ? defaultItem.ToLower() : defaultItem;
        }
        /// <summary>
        /// Returns text1 for right-handed users and text2 for left-handed ones. It reads Settings,
        /// so Settings must not be null.
        /// </summary>
        private string SwapIfLeftHanded(string text1, string text2)
        {
            return(this.Settings.IsRightHanded ? text1 : text2);
        }
        /// <summary>
        /// A goal is an own goal when the side that last touched the puck is the side whose goal
        /// was hit. For example, last contact left plus a goal on the left gives true. CurrentGame
        /// is used without a null check, so a game must exist.
        /// </summary>
        public bool IsOwnGoal(bool goalOnLeftSide)
        {
            if (this.CurrentGame.IsLastContactLHS && goalOnLeftSide)
            {
                return true;
            }
            else if (!this.CurrentGame.IsLastContactLHS && !goalOnLeftSide)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Player 1's score appears on the left for right-handed users and Player 2's for
        /// left-handed ones, formatted to two digits, so 7 becomes "07". RHSScoreText mirrors this.
        /// </summary>
        public string LHSScoreText
        {
            get 
            {
                if (this.CurrentGame != null)
                {
                    return this.SwapIfLeftHanded(this.CurrentGame.Player1Score.ToString("00"), this.CurrentGame.Player2Score.ToString("00"));
                }
                return "00";
            }
        }
        public string RHSScoreText
        {
            get 
            {
                if (this.CurrentGame != null)
                {
                    return this.SwapIfLeftHanded(this.CurrentGame.Player2Score.ToString("00"), this.CurrentGame.Player1Score.ToString("00"));
                }
                return "00";
            }
        }
        public AirHockeySettings Settings { get { return this._data.Settings; }
            set { this._data.Settings = value; }
        }
        /// <summary>
        /// Nothing is stored here: names and scores are computed from IsRightHanded on each read,
        /// so re-raising the notifications redraws the swapped scoreboard.
        /// </summary>
        public void SwapSides()
        {
            NotifyScoreboardChanged();
        }
        public void SaveData()
        {
            this._data.Save();
        }
        public void DeleteData()
        {
            this._data.Delete();
        }

#region -- Utility Management --
        public bool EnablePhysicsFrameRateCounter { get; set; }
        public bool EnableAIFrameRateCounter { get; set; }
        public bool EnableShowingPuckLandingSpot { get; set; }
        public bool EnableShowingPuckStrikeSpot { get; set; }
        public bool EnableAIDebugInfo { get; set; }
        public bool EnableShowStickySpots { get; set; }
        public bool EnablePhoneVSPhone { get; set; }
        /// <summary>
        /// Adds the stored play time to the current session and compares the sum with five minutes.
        /// For example, 3 minutes stored plus 2.5 minutes now is 5.5, which counts as expired.
        /// Non-trial play never expires.
        /// </summary>
        public bool IsTrialThatExpired(bool isTrial, TimeSpan currentPlay)
        {
            if (isTrial)
            {
                if ((this.TimePlayed + currentPlay).TotalMinutes > 5)
                    return true;
            }
            return false;
        }
#endregion

        /// <summary>
        /// Uses the same handedness mapping as the score text. The left paddle is Player 1 when
        /// right-handed and Player 2 when left-handed, and the right paddle is the other way round.
        /// </summary>
        public void UpdatePaddlePosition(bool isLHSPlayer, Point position)
        {
            if (this.CurrentGame != null)
            {
                if (isLHSPlayer && this.Settings.IsRightHanded || !isLHSPlayer && !this.Settings.IsRightHanded)
                {
                    this.CurrentGame.Player1Position = position;
                }
                else
                {
                    this.CurrentGame.Player2Position = position;
                }
            }
        }
    }
}
