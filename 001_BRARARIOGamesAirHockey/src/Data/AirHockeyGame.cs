/*
 * Holds the state of one match: mode, difficulty, paddle and puck positions, scores and which side
 * last touched the puck. Only the two score properties raise change notifications, and only when
 * the value actually changes. The other properties are plain auto-properties, so views bound to
 * them are not told of updates.
 */
using System.Windows;
using SI.Common;

namespace BRARARIO.Games.AirHockey.Data
{
    public class AirHockeyGame : NotifyItem
    {
        /// <summary>
        /// Explicit zero bases mean a default-initialised game is Player1vsAI at Beginner level.
        /// </summary>
        public enum GameMode { Player1vsAI = 0, Player1VsPlayer2, AIVsAI }
        public GameMode Mode { get; set; }

        public enum GameLevel { Beginner = 0, Intermediate, Advanced }
        public GameLevel Level { get; set; }
        int _player1Score, _player2Score;
        public Point Player1Position { get; set; }
        public Point Player2Position { get; set; }
        public Point PuckPosition { get; set; }
        public bool IsStarted { get; set; }
        public int MaxScore { get; set; }
        public bool IsLastContactLHS { get; set; }

        public int Player1Score
        {
            get { return _player1Score; }
            set
            {
                if (_player1Score != value)
                {
                    _player1Score = value;
                    SendPropertyChanged("Player1Score");
                }
            }
        }
        public int Player2Score
        {
            get { return _player2Score; }
            set
            {
                if (_player2Score != value)
                {
                    _player2Score = value;
                    SendPropertyChanged("Player2Score");
                }
            }
        }
        /// <summary>
        /// True once either side reaches or passes MaxScore. For example, with MaxScore 7 a score
        /// of 7–3 returns true. With MaxScore left at its default of 0, it returns true even at
        /// 0–0.
        /// </summary>
        public bool IsEndScoreReached()
        {
            return this.Player1Score >= this.MaxScore
                || this.Player2Score >= this.MaxScore;
        }
        public AirHockeyGame()
        {
        }

    }
}
