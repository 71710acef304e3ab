#define WP71
#undef SILVERLIGHT
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Xna.Framework;
using Box2D.XNA;
using SI.Common;
using BRARARIO.Games.AirHockey.Data;
using Microsoft.Phone.Controls;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;

namespace BRARARIO.Games.AirHockey
{
    public partial class AirHockeyTable : PhoneApplicationPage, IContactListener
    {
        private const bool isClassic = false;
        #region Constants
        private const string LHSPaddleName = "LHSPaddle";
        private const string RHSPaddleName = "RHSPaddle";
        private const string LHSPaddleTargetName = "LHSPaddleTarget";
        private const string RHSPaddleTargetName = "RHSPaddleTarget";
        private const string SoundCountdown = @"Sounds/Countdown.wav";
        private const string SoundCountdownLast = @"Sounds/CountdownLast.wav";
        private const string SoundDropPuck = @"Sounds/DropPuck.wav";
        private const string SoundGoal = @"Sounds/Goal.wav";
        private const string SoundOwnGoal = @"Sounds/OwnGoal.wav";
        private const string SoundWin = @"Sounds/GameWin.wav";
        private const string SoundPaddleHit = @"Sounds/PaddleHit.wav";
        private const string SoundWallHit = @"Sounds/WallHit.wav";
        #endregion

        #region Game physics stuff
        private World _physicsWorld;
        private GameSurface _gameSurface;
        private DateTime? _gamePlayLastStarted;
        private Player _playerLHS;
        private Player _playerRHS;
        private BodyVisual _puck;
        private Ellipse _puckLandingSpot;
        private Ellipse _puckStrikeTargetLHS;
        private Ellipse _puckStrikeTargetRHS;
        private Border _stickSpotLHS;
        private Border _stickSpotRHS;
        private bool _isContactMadeLastStep = false;
        #endregion

        #region Storyboards
        // Keyed in the page's resources; each is begun with this page so WPF finds its targets here.
        private Storyboard CountdownSB { get { return (Storyboard)this.Resources["CountdownSB"]; } }
        private Storyboard DropPuckSB { get { return (Storyboard)this.Resources["DropPuckSB"]; } }
        private Storyboard ShowTableSB { get { return (Storyboard)this.Resources["ShowTableSB"]; } }
        private Storyboard PowerOnSB { get { return (Storyboard)this.Resources["PowerOnSB"]; } }
        private Storyboard ShowBackgroundStoryboard { get { return (Storyboard)this.Resources["ShowBackgroundStoryboard"]; } }
        private Storyboard FadeBackgroundStoryboard { get { return (Storyboard)this.Resources["FadeBackgroundStoryboard"]; } }
        #endregion

        #region UI Timers
        private DispatcherTimer _goalMessageTimer;
        private DispatcherTimer _playerWinsTimer;
        private DispatcherTimer _countdownSoundTimer;
        private DispatcherTimer _trialTimer;
        #endregion

        private int _curCountdownNumber;
        private int _lastFPSPhysics;
        private int _lastFPSAI;
        private int _lastDisplayedFPSAI;
        private int _currentFPSAI;
        private DateTime _lastAIFrameTime;
        private AirHockeyGame _newGameBeingCreated;
        private bool _cachedIsATrial;
        private DateTime _lastAITick = DateTime.MinValue;
        private DateTime _lastButtonDown = DateTime.Now;

        #region AirHockeyTable

        public AirHockeyTable()
        {
            _gameSurface = new GameSurface();
            _gameSurface.MinTimestep = _gameSurface.DesiredTimestep = TimeSpan.FromMilliseconds(4);
            _curCountdownNumber = -1;

            InitializeComponent();

            App.MainPage = this;
            App.ViewModel.IsClassic = isClassic;

            // borders don't show up otherwise after a game is saved.
            BordersGrid.Opacity = 0;

            _playerLHS = new Player() { TouchID = Int32.MinValue };
            _playerRHS = new Player() { TouchID = Int32.MinValue };

            _goalMessageTimer = new DispatcherTimer();
            _goalMessageTimer.Interval = TimeSpan.FromSeconds(1.2);
            _goalMessageTimer.Tick += new EventHandler(_goalMessageTimer_Tick);

            _playerWinsTimer = new DispatcherTimer();
            _playerWinsTimer.Interval = TimeSpan.FromSeconds(3);
            _playerWinsTimer.Tick += new EventHandler(_playerWinsTimer_Tick);

            _countdownSoundTimer = new DispatcherTimer();
            _countdownSoundTimer.Interval = TimeSpan.FromSeconds(0.75);
            _countdownSoundTimer.Tick += new EventHandler(_countdownSoundTimer_Tick);

            _trialTimer = new DispatcherTimer();
            _trialTimer.Interval = TimeSpan.FromSeconds(5);
            _trialTimer.Tick += new EventHandler(_trialTimer_Tick);

            GamePlayGrid.Opacity = 0.3;

            UpdateView(AirHockeyVM.CurrentViewType.MainMenu, false);
            this.DataContext = App.ViewModel;

            /// capture mouse clicks anywhere on the page.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(AirHockeyTable_MouseLeftButtonDown);
            this.Loaded += new RoutedEventHandler(AirHockeyTable_Loaded);

            this.MenuNewGame.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.MenuResume.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.MenuSoundToggle.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.MenuRightHanded.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);

            this.QuitSoundToggle.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.QuitRightHanded.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);

            this.GameType1P.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.GameType2P.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.GameType0P.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);

            this.PlayerLevelBeginner.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.PlayerLevelIntermediate.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.PlayerLevelAdvanced.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);

            this.QuitResume.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);
            this.QuitQuit.MouseLeftButtonDown += new MouseButtonEventHandler(Menu_MouseLeftButtonDown);

            this.PlayerLHSNameText.MouseLeftButtonDown += new MouseButtonEventHandler(PlayerLHSNameText_MouseLeftButtonDown);
            this.PlayerRHSNameText.MouseLeftButtonDown += new MouseButtonEventHandler(PlayerRHSNameText_MouseLeftButtonDown);

            this.CountdownSB.Completed += new EventHandler(Countdown_Completed);
            this.DropPuckSB.Completed += new EventHandler(DropPuckSB_Completed);

            BackKeyPress += new EventHandler<CancelEventArgs>(AirHockeyTable_BackKeyPress);
            _gameSurface.FrameTick += new EventHandler<FrameTickEventArgs>(_gameSurface_FrameTick);

            Touch.FrameReported += new TouchFrameEventHandler(Touch_FrameReported);

            SetupPhysicsBox2D();
            UpdateUIState();
            UpdateDebugInfo();
            BorderFrameRatePhysics.Visibility = App.ViewModel.EnablePhysicsFrameRateCounter ? Visibility.Visible : Visibility.Collapsed;
            BorderFrameRateAI.Visibility = App.ViewModel.EnableAIFrameRateCounter ? Visibility.Visible : Visibility.Collapsed;

            // in-app purchasing setup.
            trialExpired.Purchased += new EventHandler(trialExpired_Purchased);
            RequeryAndUpdateTrialState();

            // setup game options.
            SetupGameOptions();
        }
        void _trialTimer_Tick(object sender, EventArgs e)
        {
            UpdateTrialState();
        }
        void _countdownSoundTimer_Tick(object sender, EventArgs e)
        {
            if (_countdownSoundTimer.IsEnabled && App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame && _curCountdownNumber >= 0)
            {
                _countdownSoundTimer.Stop();
                if (_curCountdownNumber > 0)
                {
                    PlaySound(SoundCountdown, 1f);
                    _countdownSoundTimer.Start();
                }
                else if (_curCountdownNumber == 0)
                {
                    PlaySound(SoundCountdownLast, 1f);
                }
                _curCountdownNumber--;
            }
        }

        void _playerWinsTimer_Tick(object sender, EventArgs e)
        {
            if (_playerWinsTimer.IsEnabled)
            {
                _playerWinsTimer.Stop();
                HidePlayerWinsMessage(true);
                UpdateView(AirHockeyVM.CurrentViewType.MainMenu, true);
            }
        }

        void _goalMessageTimer_Tick(object sender, EventArgs e)
        {
            if (_goalMessageTimer.IsEnabled)
            {
                _goalMessageTimer.Stop();
                ResetPaddles();
                StopAndHidePuck();
                HideGoalMessage(true);
                ResetPuckPosition();
                if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame)
                {
                    BeginCountdownAnim();
                    StartGameplay();
                }
            }
        }

        private void StopAndHidePuck()
        {
            // stop puck.
            if (_puck != null)
            {
                _puck.Body.SetLinearVelocity(Vector2.Zero);
                _puck.Body.SetActive(false);
                _puck.Visual.Visibility = Visibility.Collapsed;
            }
        }

        private void StopPaddles()
        {
            // stop paddles.
            if (_playerLHS.Paddle != null)
            {
                _playerLHS.Paddle.Body.SetLinearVelocity(Vector2.Zero);
                if (_playerLHS.AI != null) _playerLHS.AI.Reset();
            }
            if (_playerRHS.Paddle != null)
            {
                _playerRHS.Paddle.Body.SetLinearVelocity(Vector2.Zero);
                if (_playerRHS.AI != null) _playerRHS.AI.Reset();
            }
        }

        private void ResetPaddles()
        {
            _playerLHS.DesiredPosition = GetLHSPaddleStartPosition();
            _playerRHS.DesiredPosition = GetRHSPaddleStartPosition();
            SetPaddlePositionWithoutVelocity(_playerLHS);
            SetPaddlePositionWithoutVelocity(_playerRHS);
        }

        private Vector2 GetPlayersPosition(Player player)
        {
            return player.Paddle.Body.GetPosition();
        }

        private void ResetPuckPosition()
        {
            _puck.Body.Position = new Vector2(new Random().Next(185, 295) / 200f, 2);
            _puck.Body.SetLinearVelocity(Vector2.Zero);
            _puck.Update();
        }

        private void ResetPuckPositionOnPlayerSide(bool isOnLHS)
        {
            _puck.Body.Position = new Vector2(1.2f, isOnLHS ? 1.725f : 2.275f);
            _puck.Body.SetLinearVelocity(Vector2.Zero);
            _puck.Update();
            DropPuckIntoView(false);
        }

        private void SetItemPositionWithoutVelocity(BodyVisual item, Vector2 position)
        {
            item.Body.Position = position;
            item.Body.SetLinearVelocity(Vector2.Zero);
            item.Update();
        }
        private void SetPaddlePositionWithoutVelocity(Player player)
        {
            SetItemPositionWithoutVelocity(player.Paddle, player.DesiredPosition);
        }
        void PlayerRHSNameText_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        void PlayerLHSNameText_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void AirHockeyTable_BackKeyPress(object sender, CancelEventArgs e)
        {
            if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.MainMenu)
            {
                // do default.
                return;
            }
            else if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.SelectPlayerType)
            {
                e.Cancel = true;
                UpdateView(AirHockeyVM.CurrentViewType.SelectGameType, true);
            }
            else if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.SelectGameType)
            {
                e.Cancel = true;
                UpdateView(AirHockeyVM.CurrentViewType.MainMenu, true);
            }
            else if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame)
            {
                e.Cancel = true;
                UpdateView(AirHockeyVM.CurrentViewType.QuitMenu, true);
            }
            else if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.QuitMenu)
            {
                e.Cancel = true;
                ResumeGame();
            }
            else
            {
                e.Cancel = true;
                UpdateView(AirHockeyVM.CurrentViewType.MainMenu, true);
            }
        }

        private void Menu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender == MenuSoundToggle || sender == QuitSoundToggle)
            {
                App.ViewModel.Settings.IsSoundOn = !App.ViewModel.Settings.IsSoundOn;
                App.ViewModel.SaveData();
                UpdateMenuState();
            }
            else if (sender == MenuNewGame)
            {
                StartNewGameProcess();

            }
            else if (sender == MenuResume)
            {
                ResumeGame();
            }
            else if (sender == MenuRightHanded || sender == QuitRightHanded)
            {
                App.ViewModel.Settings.IsRightHanded = !App.ViewModel.Settings.IsRightHanded;
                App.ViewModel.SwapSides();
                SwapPlayers();
                UpdateMenuState();
            }
            else if (sender == GameType1P)
            {
                _newGameBeingCreated.Mode = AirHockeyGame.GameMode.Player1vsAI;
                UpdateView(AirHockeyVM.CurrentViewType.SelectPlayerType, true);
            }
            else if (sender == GameType2P)
            {
                _newGameBeingCreated.Mode = AirHockeyGame.GameMode.Player1VsPlayer2;
                StartNewGame();
            }
            else if (sender == GameType0P)
            {
                _newGameBeingCreated.Mode = AirHockeyGame.GameMode.AIVsAI;
                UpdateView(AirHockeyVM.CurrentViewType.SelectPlayerType, true);
            }
            else if (sender == PlayerLevelBeginner)
            {
                _newGameBeingCreated.Level = AirHockeyGame.GameLevel.Beginner;
                StartNewGame();

            }
            else if (sender == PlayerLevelIntermediate)
            {
                _newGameBeingCreated.Level = AirHockeyGame.GameLevel.Intermediate;
                StartNewGame();

            }
            else if (sender == PlayerLevelAdvanced)
            {
                _newGameBeingCreated.Level = AirHockeyGame.GameLevel.Advanced;
                StartNewGame();

            }
            else if (sender == QuitQuit)
            {
                UpdateView(AirHockeyVM.CurrentViewType.MainMenu, true);
            }
            else if (sender == QuitResume)
            {
                ResumeGame();
            }
        }

        private void SwapPlayers()
        {
            AIPlayer temp = _playerRHS.AI;
            _playerRHS.AI = _playerLHS.AI;
            _playerLHS.AI = temp;
        }

        private void StartNewGameProcess()
        {
            this._newGameBeingCreated = new AirHockeyGame()
            {
                MaxScore = 5,
            };
            UpdateView(AirHockeyVM.CurrentViewType.SelectGameType, true);
        }
        private void StartNewGame()
        {
            App.ViewModel.CurrentGame = _newGameBeingCreated;
            UpdateView(AirHockeyVM.CurrentViewType.InGame, true);
            ResetPaddles();
            ResetPuckPosition();
            CreatePlayerAIs();
            UpdatePaddleVisibility(true);
            BeginCountdownAnim();
        }

        private void UpdatePaddleVisibility(bool isVisible)
        {
            PlayerLHSPaddleVisual.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
            PlayerRHSPaddleVisual.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Update a storyboard to transform from one view to another view.
        /// </summary>
        internal void UpdateView(AirHockeyVM.CurrentViewType newViewType, bool animate)
        {
            App.ViewModel.CurrentView = newViewType;
            if (newViewType != AirHockeyVM.CurrentViewType.InGame)
            {
                PauseGame();
            }
            if (newViewType == AirHockeyVM.CurrentViewType.MainMenu)
            {
                UpdateMenuState();
            }
            UpdateUIForView(newViewType, animate);
        }

        private void UpdateUIForView(AirHockeyVM.CurrentViewType viewType, bool animate)
        {
            if (viewType == AirHockeyVM.CurrentViewType.MainMenu)
            {
                ShowMainMenu(animate);
                HideTable(animate);
                HideNewGameTypeMenu(animate);
                HideNewGamePlayerLevelMenu(animate);
                HideGoalMessage(animate);
                HidePlayerWinsMessage(animate);
                HideQuitMenu(animate);
            }
            else if (viewType == AirHockeyVM.CurrentViewType.SelectGameType)
            {
                HideTable(animate);
                HideMainMenu(animate);
                HideNewGamePlayerLevelMenu(animate);
                HideGoalMessage(animate);
                HidePlayerWinsMessage(animate);
                ShowNewGameTypeMenu(animate);
                HideQuitMenu(animate);
            }
            else if (viewType == AirHockeyVM.CurrentViewType.SelectPlayerType)
            {
                HideTable(animate);
                HideMainMenu(animate);
                HideNewGameTypeMenu(animate);
                HideGoalMessage(animate);
                HidePlayerWinsMessage(animate);
                ShowNewGamePlayerLevelMenu(animate);
                HideQuitMenu(animate);
            }
            else if (viewType == AirHockeyVM.CurrentViewType.InGame)
            {
                ShowTable(animate);
                HideMainMenu(animate);
                HideNewGameTypeMenu(animate);
                HideNewGamePlayerLevelMenu(animate);
                HideGoalMessage(animate);
                HidePlayerWinsMessage(animate);
                HideQuitMenu(animate);
                StartGameplay();
            }
            else if (viewType == AirHockeyVM.CurrentViewType.QuitMenu)
            {
                HideTable(animate);
                HideMainMenu(animate);
                HideNewGameTypeMenu(animate);
                HideNewGamePlayerLevelMenu(animate);
                HideGoalMessage(animate);
                HidePlayerWinsMessage(animate);
                ShowQuitMenu(animate);
            }
        }

        #endregion

        #region UpdateUI

        private void UpdateMenuState()
        {
            this.MenuSoundToggleText.Text = App.ViewModel.Settings.IsSoundOn ? "TURN SOUND OFF" : "TURN SOUND ON";
            this.QuitSoundToggleText.Text = this.MenuSoundToggleText.Text;
            this.MenuResume.Visibility = (App.ViewModel.CurrentGame != null
                && App.ViewModel.CurrentView != AirHockeyVM.CurrentViewType.InGame
                && !App.ViewModel.CurrentGame.IsEndScoreReached()) ? Visibility.Visible : Visibility.Collapsed;
            this.MenuRightHandedText.Text = App.ViewModel.Settings.IsRightHanded ? "I'M LEFT HANDED" : "I'M RIGHT HANDED";
            this.QuitRightHandedText.Text = this.MenuRightHandedText.Text;
        }

        private void UpdateUIState()
        {
            UpdateMenuState();
        }

        #endregion

        #region Event Handlers - Animation

        void AirHockeyTable_Loaded(object sender, RoutedEventArgs e)
        {
            this.ShowTableSB.Begin(this);
            ShowPowerOn();
        }

        private void ShowMainMenu(bool animate)
        {
            ShowScreen(animate, this.MenuGrid, "ShowMenuStoryboard");
        }

        private void ShowTable(bool animate)
        {
            if (animate)
            {
                ShowBackgroundStoryboard.Begin(this);
            }
            else
            {
                GamePlayGrid.Opacity = 1;
            }
        }

        private void HideTable(bool animate)
        {
            if (animate)
            {
                FadeBackgroundStoryboard.Begin(this);
            }
            else
            {
                GamePlayGrid.Opacity = 0.3;
            }
        }

        private void ShowPlayerWinsMessage(bool animate)
        {
            ShowScreen(animate, this.PlayerWinsGrid, "ShowPlayerWinsStoryboard");
        }

        private void ShowGoalMessage(bool animate)
        {
            ShowScreen(animate, this.GoalGrid, "ShowGoalStoryboard");
        }

        private void ShowNewGamePlayerLevelMenu(bool animate)
        {
            ShowScreen(animate, this.PlayerLevelGrid, "ShowPlayerLevelStoryboard");
        }

        private void ShowQuitMenu(bool animate)
        {
            ShowScreen(animate, this.QuitGrid, "ShowQuitStoryboard");
        }

        private void ShowNewGameTypeMenu(bool animate)
        {
            ShowScreen(animate, this.GameTypeGrid, "ShowGameTypeStoryboard");
        }

        private void ShowScreen(bool animate, Grid parentGrid, string animateStoryboardName)
        {
            if (animate)
            {
                (Resources[animateStoryboardName] as Storyboard).Begin(this);
            }
            else
            {
                parentGrid.Opacity = 1;
                parentGrid.Visibility = Visibility.Visible;
            }
        }

        private void HideScreen(bool animate, Grid parentGrid, string animateStoryboardName)
        {
            if (animate)
            {
                (Resources[animateStoryboardName] as Storyboard).Begin(this);
            }
            else
            {
                parentGrid.Visibility = Visibility.Collapsed;
            }
        }

        private void HideMainMenu(bool animate)
        {
            HideScreen(animate, this.MenuGrid, "HideMenuStoryboard");
        }

        private void HideNewGamePlayerLevelMenu(bool animate)
        {
            HideScreen(animate, this.PlayerLevelGrid, "HidePlayerLevelStoryboard");
        }

        private void HideQuitMenu(bool animate)
        {
            HideScreen(animate, this.QuitGrid, "HideQuitStoryboard");
        }

        private void HideNewGameTypeMenu(bool animate)
        {
            HideScreen(animate, this.GameTypeGrid, "HideGameTypeStoryboard");
        }

        private void HideGoalMessage(bool animate)
        {
            HideScreen(animate, this.GoalGrid, "HideGoalStoryboard");
        }

        private void HidePlayerWinsMessage(bool animate)
        {
            HideScreen(animate, this.PlayerWinsGrid, "HidePlayerWinsStoryboard");
        }

        #endregion

        #region Touch Events

        void Touch_FrameReported(object sender, TouchFrameEventArgs e)
        {
            try
            {
                TouchPointCollection tp = e.GetTouchPoints(this.MainCanvas);
                int numPoints = tp.Count;
                for (int fetched = 0; fetched < numPoints; fetched++)
                {
                    TouchPoint t = tp[fetched];
                    FrameworkElement elemTouched = t.TouchDevice.DirectlyOver as FrameworkElement;

                    // we want to capture start of touch to tell what is under the finger.
                    // capture CHANGE/MOVE to monitor for position changes.
                    // STOP CHANGE/MOVE when LIFT.
                    // API not smart enough to tell what paddle was touched when the two paddles overlap.
                    // so, we have our own invisible paddles that we check for CURRENT position.
                    // also keep in mind that an END (lift) point can show up even before we start checking a position.
                    // this is because the app was busy with other stuff.
                    //
                    // "DIRECTLY OVER" is used to check the element under a touch point.

                    if (elemTouched != null)
                    {
                        bool isStartDragPaddle = t.Action == TouchAction.Down
                            && elemTouched != null && (elemTouched.Name == LHSPaddleTargetName || elemTouched.Name == RHSPaddleTargetName);
                        bool isDraggingPaddle = (t.Action == TouchAction.Move
                            || t.Action == TouchAction.Up)
                            && ((t.TouchDevice.Id == _playerLHS.TouchID && _playerLHS.IsPaddleBeingTouched)
                            || (t.TouchDevice.Id == _playerRHS.TouchID && _playerRHS.IsPaddleBeingTouched));

                        if (isStartDragPaddle || isDraggingPaddle)
                        {
                            HandleTouchEvent(t, elemTouched.Name);
                        }
                    }
                }
            }
            catch
            {
                // touches can get messed up when user switches/comes from other apps.
                // in which case we can ignore. approximately close is good enough :)
            }
        }

        private void HandleTouchEvent(TouchPoint point, string elemName)
        {
            int id = point.TouchDevice.Id;

            if (point.Action == TouchAction.Down)
            {
                if (((GameSurfaceBase)_gameSurface).IsRunning)
                {
                    if (elemName == LHSPaddleTargetName && _playerLHS.AI == null)
                    {
                        _playerLHS.TouchID = id;
                        _playerLHS.TouchStartOffset = new Point(point.Position.X - Canvas.GetLeft(_playerLHS.Paddle.Visual), point.Position.Y - Canvas.GetTop(_playerLHS.Paddle.Visual));
                        _playerLHS.IsPaddleBeingTouched = true;
                    }
                    else if ((elemName == RHSPaddleTargetName) && _playerRHS.AI == null)
                    {
                        _playerRHS.TouchID = id;
                        _playerRHS.TouchStartOffset = new Point(point.Position.X - Canvas.GetLeft(_playerRHS.Paddle.Visual), point.Position.Y - Canvas.GetTop(_playerRHS.Paddle.Visual));
                        _playerRHS.IsPaddleBeingTouched = true;
                    }
                }
            }
            else if (point.Action == TouchAction.Move)
            {
                if (id == _playerLHS.TouchID && _playerLHS.IsPaddleBeingTouched)
                {
                    SetValidatedUserPositionViaTouch(true, new Point(point.Position.X - _playerLHS.TouchStartOffset.X, point.Position.Y - _playerLHS.TouchStartOffset.Y));
                }
                else if (id == _playerRHS.TouchID && _playerRHS.IsPaddleBeingTouched)
                {
                    SetValidatedUserPositionViaTouch(false, new Point(point.Position.X - _playerRHS.TouchStartOffset.X, point.Position.Y - _playerRHS.TouchStartOffset.Y));
                }
            }
            else if (point.Action == TouchAction.Up)
            {
                if (id == _playerLHS.TouchID && _playerLHS.IsPaddleBeingTouched)
                {
                    _playerLHS.IsPaddleBeingTouched = false;
                }
                else if (id == _playerRHS.TouchID && _playerRHS.IsPaddleBeingTouched)
                {
                    _playerRHS.IsPaddleBeingTouched = false;
                }
            }
        }

        #endregion

        private void AirHockeyTable_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
#if DEBUG
            Point p = e.GetPosition(MainCanvas);
            Debug.WriteLine(String.Format("Mouse(X{0}/Y{1}) Physics(X{2}/Y{3})", p.X, p.Y, p.X / 200, p.Y / 200));
#endif
        }

        #region Etc

        private void SetValidatedUserPositionViaTouch(bool isLHSPlayer, Point newPositionPixels)
        {
            Vector2 validPosition = GetValidatedPosition(new Vector2((float)newPositionPixels.X, (float)newPositionPixels.Y), 36f, isLHSPlayer);
            SetUserPositionViaTouch(isLHSPlayer, TableVectors.ConvertPixelToPhysicsCoords(validPosition.X, validPosition.Y));
        }

        private void SetUserPositionViaTouch(bool isLHSPlayer, Vector2 newPosition)
        {
            if (isLHSPlayer)
            {
                _playerLHS.DesiredPosition = newPosition;
            }
            else
            {
                _playerRHS.DesiredPosition = newPosition;
            }
        }

        /// <summary>
        /// was being done in update for every 4ms. a tad bit much.
        /// </summary>
        private void UpdateAIIfNeeded()
        {
            if (App.ViewModel.CurrentGame.Mode != AirHockeyGame.GameMode.Player1VsPlayer2)
            {
                DateTime now = DateTime.Now;
                if ((now - _lastAITick).TotalMilliseconds >= 50
                    || _isContactMadeLastStep)
                {
                    UpdateAI(_isContactMadeLastStep);
                    _isContactMadeLastStep = false;
                    _lastAITick = now;
                    CalculateAIFPS(_lastAITick);
                }
            }
        }

        private void CalculateAIFPS(DateTime now)
        {
            _currentFPSAI++;

            if ((now - this._lastAIFrameTime).TotalSeconds >= 1)
            {
                _lastFPSAI = _currentFPSAI;
                _currentFPSAI = 0;
                _lastAIFrameTime = now;
            }
        }

        /// <summary>
        /// The meat and potatoes of the operation. Called every time the time step elapses to update the physical world.
        /// </summary>
        void _gameSurface_FrameTick(object sender, FrameTickEventArgs e)
        {
            UpdateFPSText();
            UpdatePaddlePositions();
            UpdateAIIfNeeded();
            _physicsWorld.Step((float)e.ElapsedTime.TotalSeconds, 3, 3);
            UpdateUIPositions();

            if (!CheckForGoals())
            {
                CheckForUnreachableGoalAreas();
            }
        }

        /// <summary>
        /// Start/Resume the AI processing.
        /// </summary>
        private void UpdateAI(bool isContactMade)
        {
            // update AIs.
            if (_playerLHS.AI != null)
            {
                // LHS Player should get the LHS paddle and puck position.
                // we need the positions updated in the AIPlayer since the info is not available to it normally.
                _playerLHS.AI.Step(_playerLHS, _playerRHS, true, _puck.Body, isContactMade);
                if (_playerLHS.AI.IsPuckResetNeeded)
                {
                    ResetPuckPositionOnPlayerSide(true);
                }

            }
            if (_playerRHS.AI != null)
            {
                // RHS Player should get the RHS paddle and puck position.
                // we need the positions updated in the AIPlayer since the info is not available to it normally.
                _playerRHS.AI.Step(_playerRHS, _playerLHS, false, _puck.Body, isContactMade);
                if (_playerRHS.AI.IsPuckResetNeeded)
                {
                    ResetPuckPositionOnPlayerSide(false);
                }
            }
        }

        private void UpdateUIPositions()
        {
            _playerLHS.Paddle.Update();
            _playerRHS.Paddle.Update();
            _puck.Update();
            UpdateDebugInfo();
        }

        private Ellipse CreateDebugPoint(Color color)
        {
            Ellipse ellipse = new Ellipse();
            ellipse.Fill = new SolidColorBrush(color);
            ellipse.Width = 5;
            ellipse.Height = 5;
            return ellipse;
        }

        private Border CreateDebugBorder(Color color, Rect rect)
        {
            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(color);
            border.BorderThickness = new Thickness(1);
            border.Background = new SolidColorBrush(Colors.Transparent);
            border.Width = rect.Width;
            border.Height = rect.Height;
            border.Margin = new Thickness(rect.Left, rect.Top, 0 /*right*/, 0 /*bottom*/);
            border.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            border.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            return border;
        }

        /// <summary>
        /// Modify UI display on the fly for debugging.
        /// Be careful not to modify the Physics.
        /// </summary>
        private void UpdateDebugInfo()
        {
            #region If we need to just for testing purposes, we can display the Puck Landing Spot
            if (App.ViewModel.EnableShowingPuckLandingSpot)
            {
                if (_puckLandingSpot == null)
                {
                    _puckLandingSpot = CreateDebugPoint(Colors.Red);
                    MainCanvas.Children.Add(_puckLandingSpot);
                }

                Vector2 stopPoint = Utils.GetBodyStopPoint(_puck.Body);
                Point stopPointPixels = TableVectors.ConvertPhysicsToPixelCoordsPt(stopPoint);
                Canvas.SetLeft(_puckLandingSpot, Math.Min(480, Math.Max(0, stopPointPixels.X)));
                Canvas.SetTop(_puckLandingSpot, Math.Min(800, Math.Max(0, stopPointPixels.Y)));
            }
            #endregion
            #region If we need to show the paddle strike spot target (puck strike spot) for testing purposes
            if (App.ViewModel.EnableShowingPuckStrikeSpot)
            {
                if (_playerLHS.AI != null)
                {
                    if (_puckStrikeTargetLHS == null)
                    {
                        _puckStrikeTargetLHS = CreateDebugPoint(Colors.Cyan);
                        MainCanvas.Children.Add(_puckStrikeTargetLHS);
                    }
                    Point pt = TableVectors.ConvertPhysicsToPixelCoordsPt(_playerLHS.AI.StrikeTarget);
                    Canvas.SetLeft(_puckStrikeTargetLHS, Math.Min(480, Math.Max(0, pt.X)));
                    Canvas.SetTop(_puckStrikeTargetLHS, Math.Min(800, Math.Max(0, pt.Y)));
                }
                if (_playerRHS.AI != null)
                {
                    if (_puckStrikeTargetRHS == null)
                    {
                        _puckStrikeTargetRHS = CreateDebugPoint(Colors.Cyan);
                        MainCanvas.Children.Add(_puckStrikeTargetRHS);
                    }
                    Point pt = TableVectors.ConvertPhysicsToPixelCoordsPt(_playerRHS.AI.StrikeTarget);
                    Canvas.SetLeft(_puckStrikeTargetRHS, Math.Min(480, Math.Max(0, pt.X)));
                    Canvas.SetTop(_puckStrikeTargetRHS, Math.Min(800, Math.Max(0, pt.Y)));
                }
            }
            #endregion
            #region If we need to see the AI Debugging state, show the state of the AI
            if (App.ViewModel.EnableAIDebugInfo)
            {
                if (_playerLHS.AI != null)
                {
                    BorderAIInfoLHS.Visibility = Visibility.Visible;
                    AITextLHS.Text = Enum.GetName(typeof(AIPlayer.Action), _playerLHS.AI.CurrentAction);
                }
                else
                {
                    BorderAIInfoLHS.Visibility = Visibility.Collapsed;
                }
                if (_playerRHS.AI != null)
                {
                    BorderAIInfoRHS.Visibility = Visibility.Visible;
                    AITextRHS.Text = Enum.GetName(typeof(AIPlayer.Action), _playerRHS.AI.CurrentAction);
                }
                else
                {
                    BorderAIInfoRHS.Visibility = Visibility.Collapsed;
                }
            }
            #endregion
            #region If we need to see the sticky spots (good hit spots on the paddle for the pucks)
            ShowStickySpots();
            #endregion
        }

        private void ShowStickySpots()
        {
            if (App.ViewModel.EnableShowStickySpots)
            {
                if (_stickSpotLHS == null)
                {
                    _stickSpotLHS = CreateDebugBorder(Colors.Orange, TableConstants.SignTopCorner);
                    this.MainCanvas.Children.Add(_stickSpotLHS);
                }
                if (_stickSpotRHS == null)
                {
                    _stickSpotRHS = CreateDebugBorder(Colors.Orange, TableConstants.SignBottomCorner);
                    this.MainCanvas.Children.Add(_stickSpotRHS);
                }
            }
        }

        private void UpdatePaddlePositions()
        {
            //
            // AI's update the paddle directly.
            // non-AI's need us to move the paddle based on user input.
            //
            if (_playerLHS.AI == null)
            {
                UpdatePaddlePosition(_playerLHS.Paddle.Body, _playerLHS.DesiredPosition);
            }
            if (_playerRHS.AI == null)
            {
                UpdatePaddlePosition(_playerRHS.Paddle.Body, _playerRHS.DesiredPosition);
            }
        }

        private void UpdatePaddlePosition(Body body, Vector2 moveTo)
        {
            Utils.AnimateBodyPosition(body, moveTo, 30f);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // restore any saved UI View state.
            UpdateMenuState();
            if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame ||
                App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.QuitMenu)
            {
                UpdateView(AirHockeyVM.CurrentViewType.MainMenu, false);
            }
            else
            {
                UpdateView(App.ViewModel.CurrentView, false);
            }
            RestorePositions();
            CreatePlayerAIs();
            RequeryAndUpdateTrialState();
        }

        private void SetupGameOptions()
        {
            if (!App.ViewModel.EnablePhoneVSPhone)
            {
                this.GameType0P.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            this.GameType0P.Height = this.GameType1P.Height = this.GameType2P.Height = 45;
        }

        private void CheckForUnreachableGoalAreas()
        {
            if (_puck.Body.GetLinearVelocity().Length() < 0.003)
            {
                float puckPixelY = _puck.Body.Position.Y * 200f;
                if (puckPixelY < 8f)
                {
                    _puck.Body.Position = new Vector2(1.2f, 0.35f);
                    DropPuckIntoView(false);
                }
                if (puckPixelY > 789f)
                {
                    _puck.Body.Position = new Vector2(1.2f, 3.65f);
                    DropPuckIntoView(false);
                }
            }
        }

        /// <summary>
        /// Startup can be a little jumpy as we play with the startup graphics.
        /// </summary>
        private void SetupPhysicsBox2D()
        {
            _physicsWorld = new World(new Vector2(0, -0), true);
            _physicsWorld.ContactListener = this;
            _physicsWorld.ContinuousPhysics = true;
            _physicsWorld.WarmStarting = true;

            CreatePuck(_physicsWorld, PuckVisual, new Vector2(1.2f, 2f), 1f, out _puck);

            _playerLHS.DesiredPosition = GetLHSPaddleStartPosition();
            CreatePaddle(_physicsWorld, LHSPaddleName, PlayerLHSPaddleVisual, _playerLHS.DesiredPosition, 3, out _playerLHS.Paddle);

            _playerRHS.DesiredPosition = GetRHSPaddleStartPosition();
            CreatePaddle(_physicsWorld, RHSPaddleName, PlayerRHSPaddleVisual, _playerRHS.DesiredPosition, 3, out _playerRHS.Paddle);

            CreateBorders();

            CreateGoalSensorPhysical(_physicsWorld, "LHSGoalSensor", TableVectors.CreateGoalLHSSensorVertices1(), out _playerLHS.GoalSensorBody);
            CreateGoalSensorPhysical(_physicsWorld, "RHSGoalSensor", TableVectors.CreateGoalRHSSensorVertices1(), out _playerRHS.GoalSensorBody);
        }

        private Vector2 GetLHSPaddleStartPosition()
        {
            return new Vector2(1.2f, 1f);
        }

        private Vector2 GetRHSPaddleStartPosition()
        {
            return new Vector2(1.2f, 3f);
        }

        private void CreatePaddle(World physicsWorld, string paddleName, FrameworkElement visual, Vector2 desiredPosition, float mass, out BodyVisual paddle)
        {
            BodyDef bodyDef = new BodyDef
            {
                type = BodyType.Dynamic,
                position = desiredPosition,
            };
            Body body = physicsWorld.CreateBody(bodyDef);
            body.SetUserData(paddleName);
            body.SetBullet(true);

            CircleShape circleShape = new CircleShape { _radius = 0.18f };

            FixtureDef fixtureDef = new FixtureDef
            {
                shape = circleShape,
                density = mass,
                restitution = 0.6f
            };

            body.CreateFixture(fixtureDef);
            paddle = AssociateVisualToCanvas(visual, body, desiredPosition);
            visual.Visibility = Visibility.Collapsed;
        }

        private void CreatePuck(World physicsWorld, FrameworkElement visual, Vector2 desiredPosition, float mass, out BodyVisual puck)
        {
            BodyDef bodyDef = new BodyDef
            {
                type = BodyType.Dynamic,
                position = desiredPosition,
            };
            Body body = physicsWorld.CreateBody(bodyDef);
            body.SetUserData("Paddle");
            body.SetLinearDamping(0.3f);
            body.SetActive(false);
            body.SetBullet(true);

            CircleShape circleShape = new CircleShape { _radius = 0.095f };
            FixtureDef fixtureDef = new FixtureDef
            {
                shape = circleShape,
                density = mass,
                friction = 0.2f,
                restitution = 0.6f
            };
            body.CreateFixture(fixtureDef);
            puck = AssociateVisualToCanvas(visual, body, desiredPosition);
            visual.Visibility = Visibility.Collapsed;
        }

        private void CreateBorder(World physicsWorld, string borderName, Vector2[][] allVerts)
        {
            BodyDef bodyDef = new BodyDef { type = BodyType.Static };
            Body body = physicsWorld.CreateBody(bodyDef);
            body.SetUserData(borderName);

            for (int i = 0; i < allVerts.Length; i++)
            {
                Vector2[] verts = allVerts[i];
                CreateFixture(body, verts);
            }
        }


        private void CreateBorderPhysical(World physicsWorld, string borderName, Vector2[][] allVerts)
        {
            TableVectors.ConvertPixelToPhysicsCoords(allVerts);
            CreateBorder(physicsWorld, borderName, allVerts);
        }

        private void CreateFixture(Body parentBody, Vector2[] verts)
        {
            PolygonShape polyshape = new PolygonShape();
            polyshape.Set(verts, verts.Length);

            // presence of sensor flag in the shape causes the paddle velocity to be halted when touching.
            FixtureDef fixtureDef = new FixtureDef { shape = polyshape, restitution = 0.6f, friction = 0.3f };
            parentBody.CreateFixture(fixtureDef);

        }

        private void CreateGoalSensorPhysical(World physicsWorld, string goalSensorName, Vector2[] verts, out Body goalBody)
        {
            TableVectors.ConvertPixelToPhysicsCoords(verts);

            BodyDef bodyDef = new BodyDef { type = BodyType.Static };
            goalBody = physicsWorld.CreateBody(bodyDef);
            goalBody.SetUserData(goalSensorName);

            PolygonShape polyshape = new PolygonShape();
            polyshape.Set(verts, verts.Length);

            FixtureDef fixtureDef = new FixtureDef { shape = polyshape, isSensor = true }; // sensors are useful for detecting collisions of pucks with goals.
            goalBody.CreateFixture(fixtureDef);
        }

        private void CreateBorders()
        {
            CreateBorderPhysical(_physicsWorld, "UpperLeftBorder", TableVectors.CreateUpperLeftVertices());
            CreateBorderPhysical(_physicsWorld, "LeftBorder", TableVectors.CreateLeftSideVertices());
            CreateBorderPhysical(_physicsWorld, "LowerLeftBorder", TableVectors.CreateLowerLeftVertices());
            CreateBorderPhysical(_physicsWorld, "LowerRightBorder", TableVectors.CreateLowerRightVertices());
            CreateBorderPhysical(_physicsWorld, "RightBorder", TableVectors.CreateRightSideVertices());
            CreateBorderPhysical(_physicsWorld, "UpperRightBorder", TableVectors.CreateUpperRightVertices());
        }

        private void Goal(bool isLeftSide, float soundVol)
        {
            PlaySound(SoundGoal, soundVol);

            if (isLeftSide)
            {
                if (App.ViewModel.Settings.IsRightHanded)
                {
                    App.ViewModel.CurrentGame.Player2Score += 1;
                }
                else
                {
                    App.ViewModel.CurrentGame.Player1Score += 1;
                }

                # region Score display animation
                Storyboard sb = this.Resources["PlayerRHSScoreChange"] as Storyboard;
                sb.Begin(this);
                #endregion
            }
            else
            {
                if (App.ViewModel.Settings.IsRightHanded)
                {
                    App.ViewModel.CurrentGame.Player1Score += 1;
                }
                else
                {
                    App.ViewModel.CurrentGame.Player2Score += 1;
                }

                # region Score display animation
                Storyboard sb = this.Resources["PlayerLHSScoreChange"] as Storyboard;
                sb.Begin(this);
                #endregion
            }

            App.ViewModel.NotifyScoreboardChanged();

            if (App.ViewModel.CurrentGame.IsEndScoreReached())
            {
                StopGameplay();
                _playerLHS.IsPaddleBeingTouched = false;
                _playerRHS.IsPaddleBeingTouched = false;
                StopAndHidePuck();
                ShowPowerOn();

                string winningPlayer = isLeftSide ? App.ViewModel.GetRHSPlayerName(false, true, false) : App.ViewModel.GetLHSPlayerName(false, true, false);
                PlayerWinsText.Text = winningPlayer + (winningPlayer == "YOU" ? " WIN !!!" : " WINS !!!");
                ShowPlayerWinsMessage(true);
                _playerWinsTimer.Start();
                PlaySound(SoundWin, 0.5f);
            }
            else
            {
                StopGameplay();
                _playerLHS.IsPaddleBeingTouched = false;
                _playerRHS.IsPaddleBeingTouched = false;
                _goalMessageTimer.Start();
                if (App.ViewModel.IsOwnGoal(isLeftSide))
                {
                    GoalText.Text = "OWN GOAL !!!";
                    PlaySound(SoundOwnGoal, 1f);
                }
                else
                {
                    GoalText.Text = "GOAL !!!";
                }
                ShowGoalMessage(true);
            }
        }

        public BodyVisual AddVisualToCanvas(FrameworkElement visual, Body body, Vector2 position)
        {
            this.MainCanvas.Children.Add(visual);
            return AssociateVisualToCanvas(visual, body, position);
        }

        public BodyVisual AssociateVisualToCanvas(FrameworkElement visual, Body body, Vector2 position)
        {
            BodyVisual bodyVisual = null;
            if (body != null)
            {
                bodyVisual = new BodyVisual(visual, body);
            }
            body.Position = position;
            return bodyVisual;
        }

        private void UpdateFPSText()
        {
            if (_lastFPSPhysics != _gameSurface.FramesPerSecond)
            {
                this.FrameRatePhysicsText.Text = String.Format("{0} FPS", _gameSurface.FramesPerSecond);
                _lastFPSPhysics = _gameSurface.FramesPerSecond;
            }

            if (_lastFPSAI != _lastDisplayedFPSAI)
            {
                this.FrameRateAIText.Text = String.Format("{0} FPS", _lastFPSAI);
                _lastDisplayedFPSAI = _lastFPSAI;
            }
        }

        #endregion

        #region Pause/Resume/Save/Load

        internal void PauseGame()
        {
            StopGameplay();
            StopAndHidePuck();
            StopPaddles();
            StopCountdownAnim();
        }

        private void StopGameplay()
        {
            if (_gameSurface.IsRunning && _gamePlayLastStarted.HasValue)
            {
                App.ViewModel.TimePlayed += TimeSinceGameLastStartedPlaying;
                _gamePlayLastStarted = null;
            }
            _gameSurface.StopGame();
            UpdateAIRunning(false);
        }

        private TimeSpan TimeSinceGameLastStartedPlaying
        {
            get
            {
                TimeSpan timePlayed = TimeSpan.FromSeconds(0);
                if (_gamePlayLastStarted.HasValue)
                {
                    timePlayed = DateTime.UtcNow - _gamePlayLastStarted.Value;
                }
                return timePlayed;
            }
        }

        private void StartGameplay()
        {
            _gameSurface.StartGame();
            _gamePlayLastStarted = DateTime.UtcNow;
        }

        public void SavePositions()
        {
            if (_puck != null && App.ViewModel.CurrentGame != null)
            {
                App.ViewModel.UpdatePaddlePosition(true, TableVectors.ConvertPhysicsToPixelCoordsPt(GetPlayersPosition(_playerLHS)));
                App.ViewModel.UpdatePaddlePosition(false, TableVectors.ConvertPhysicsToPixelCoordsPt(GetPlayersPosition(_playerRHS)));
                App.ViewModel.CurrentGame.PuckPosition = ((Puck)_puck.Visual).GetPosition();
            }
        }

        private void RestorePositions()
        {
            AirHockeyGame curGame = App.ViewModel.CurrentGame;
            if (curGame != null)
            {
                // set LHS and RHS paddle positions.
                if (App.ViewModel.Settings.IsRightHanded)
                {
                    _playerLHS.DesiredPosition = TableVectors.ConvertPixelToPhysicsCoords(curGame.Player1Position);
                    _playerRHS.DesiredPosition = TableVectors.ConvertPixelToPhysicsCoords(curGame.Player2Position);
                }
                else
                {
                    _playerRHS.DesiredPosition = TableVectors.ConvertPixelToPhysicsCoords(curGame.Player1Position);
                    _playerLHS.DesiredPosition = TableVectors.ConvertPixelToPhysicsCoords(curGame.Player2Position);
                }

                SetItemPositionWithoutVelocity(_playerRHS.Paddle, _playerRHS.DesiredPosition);
                SetItemPositionWithoutVelocity(_playerLHS.Paddle, _playerLHS.DesiredPosition);
                SetItemPositionWithoutVelocity(_puck, new Vector2((float)curGame.PuckPosition.X / 200f, (float)curGame.PuckPosition.Y / 200f));
            }
        }

        private void ResumeGame()
        {
            UpdateView(AirHockeyVM.CurrentViewType.InGame, true);
            UpdatePaddleVisibility(true);
            StartGameplay();
            BeginCountdownAnim();
        }

        #endregion

        #region IContactListener Members

        void IContactListener.BeginContact(Contact contact)
        {
            if (contact.IsTouching())
            {
                Fixture fixtureA = contact.GetFixtureA();
                Fixture fixtureB = contact.GetFixtureB();
                Body bodyA = fixtureA.GetBody();
                Body bodyB = fixtureB.GetBody();

                if (fixtureA.IsSensor() || fixtureB.IsSensor())
                {
                    if (IsLHSGoalPuckContact(bodyA, bodyB))
                    {
                        _playerLHS.IsGoalPending = true;
                        _playerLHS.LastGoalVolume = GetContactVolume(bodyA, bodyB);
                    }
                    else if (IsRHSGoalPuckContact(bodyA, bodyB))
                    {
                        _playerRHS.IsGoalPending = true;
                        _playerRHS.LastGoalVolume = GetContactVolume(bodyA, bodyB);
                    }
                }

                if (IsLHSPaddlePuckContact(bodyA, bodyB))
                {
                    App.ViewModel.CurrentGame.IsLastContactLHS = true;
                    _isContactMadeLastStep = true;
                    PlaySound(SoundPaddleHit, GetContactVolume(bodyA, bodyB));
                }
                else if (IsRHSPaddlePuckContact(bodyA, bodyB))
                {
                    App.ViewModel.CurrentGame.IsLastContactLHS = false;
                    _isContactMadeLastStep = true;
                    PlaySound(SoundPaddleHit, GetContactVolume(bodyA, bodyB));
                }

                if (IsPuckBorderContact(bodyA, bodyB))
                {
                    _isContactMadeLastStep = true;
                    PlaySound(SoundWallHit, GetContactVolume(bodyA, bodyB));
                }
            }
        }

        private float GetContactVolume(Body bodyA, Body bodyB)
        {
            float volume, magnitude;
            Vector2 velo = bodyA.GetLinearVelocity();
            magnitude = velo.Length() + bodyB.GetLinearVelocity().Length();

            volume = magnitude / 20.0f;
            volume = Math.Min(0.6f, Math.Max(0, volume));
            volume += 0.4f;

            return volume;
        }


        private bool IsPuckBorderContact(Body bodyA, Body bodyB)
        {
            return IsContactByUserData(bodyA, bodyB, _puck.Body, "Border");
        }

        private bool IsLHSGoalPuckContact(Body bodyA, Body bodyB)
        {
            return IsContact(bodyA, bodyB, _playerLHS.GoalSensorBody, _puck.Body);
        }

        private bool IsRHSGoalPuckContact(Body bodyA, Body bodyB)
        {
            return IsContact(bodyA, bodyB, _playerRHS.GoalSensorBody, _puck.Body);
        }

        private bool IsContact(Body sourceBodyA, Body sourceBodyB, Body targetBodyA, Body targetBodyB)
        {
            return (targetBodyA == sourceBodyA && targetBodyB == sourceBodyB)
                || (targetBodyA == sourceBodyB && targetBodyB == sourceBodyA);
        }

        private bool IsContactByUserData(Body sourceBodyA, Body sourceBodyB, Body targetBodyA, string targetUserDataB)
        {
            // short-circuting works here.
            return (targetBodyA == sourceBodyA && Convert.ToString(sourceBodyB.GetUserData()).Contains(targetUserDataB))
                || (targetBodyA == sourceBodyB && Convert.ToString(sourceBodyA.GetUserData()).Contains(targetUserDataB));
        }

        private bool IsLHSPaddlePuckContact(Body bodyA, Body bodyB)
        {
            return IsContact(bodyA, bodyB, _playerLHS.Paddle.Body, _puck.Body);
        }

        private bool IsRHSPaddlePuckContact(Body bodyA, Body bodyB)
        {
            return IsContact(bodyA, bodyB, _playerRHS.Paddle.Body, _puck.Body);
        }
        void IContactListener.EndContact(Contact contact)
        {

        }

        void IContactListener.PostSolve(Contact contact, ref ContactImpulse impulse)
        {

        }

        void IContactListener.PreSolve(Contact contact, ref Manifold oldManifold)
        {

        }

        #endregion

        #region Etc

        private void ShowBorder(Vector2[] vectors)
        {
            TableVectors.ConvertPhysicsToPixelCoords(vectors);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = new PathFigure();
            for (int i = 1; i < vectors.Length; i++)
            {
                LineSegment segment = new LineSegment();
                segment.Point = new Point(vectors[i].X, vectors[i].Y);
                figure.Segments.Add(segment);
            }
            if (vectors.Length > 0)
                figure.StartPoint = new Point(vectors[0].X, vectors[0].Y);
            geometry.Figures.Add(figure);

            Path path = new Path();
            path.Data = geometry;
            path.Fill = new SolidColorBrush(Color.FromArgb(100, 255, 255, 0));
            path.Stroke = new SolidColorBrush(Colors.Red);
            path.StrokeThickness = 1;
            path.Stretch = Stretch.None;

            path.IsHitTestVisible = false;
            MainCanvas.Children.Add(path);
            Canvas.SetLeft(path, 0);
            Canvas.SetTop(path, 0);
        }
        #endregion

        #region In-App purchase

        void trialExpired_Purchased(object sender, EventArgs e)
        {
            RequeryAndUpdateTrialState();
        }

        private void RequeryAndUpdateTrialState()
        {
            _cachedIsATrial = Utility.IsATrial();
            UpdateTrialState();
        }

        private void UpdateTrialState()
        {
            bool showTrialExpired = App.ViewModel.IsTrialThatExpired(_cachedIsATrial, TimeSinceGameLastStartedPlaying);

            if (showTrialExpired)
            {
                PauseGame();
                trialExpired.Visibility = Visibility.Visible;
            }
            else if (trialExpired.Visibility == Visibility.Visible)
            {
                trialExpired.Visibility = Visibility.Collapsed;
                if (App.ViewModel.CurrentView != AirHockeyVM.CurrentViewType.MainMenu)
                {
                    UpdateView(AirHockeyVM.CurrentViewType.MainMenu, false);
                }
            }

            if (showTrialExpired)
            {
                trialExpired.MonitorForChanges();
                _trialTimer.Stop();
            }
            else
            {
                trialExpired.StopMonitoringForChanges();
                if (_cachedIsATrial)
                {
                    _trialTimer.Start();
                }
                else
                {
                    _trialTimer.Stop();
                }
            }
        }

        #endregion

        #region Animation

        private void BeginCountdownAnim()
        {
            this.CountdownSB.Begin(this, true);
            _curCountdownNumber = 3;
            _countdownSoundTimer.Start();
            _countdownSoundTimer_Tick(this, EventArgs.Empty); //1st one will be executed manually :)
            this.CountdownGrid.Visibility = System.Windows.Visibility.Visible;
        }

        private void StopCountdownAnim()
        {
            this.CountdownSB.Stop(this);
            _curCountdownNumber = -1;
            _countdownSoundTimer.Stop();
            this.CountdownGrid.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Countdown_Completed(object sender, EventArgs e)
        {
            if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame)
            {
                DropPuckIntoView(false);
            }
            this.CountdownGrid.Visibility = Visibility.Collapsed;
        }

        private void DropPuckIntoView(bool resetPosition)
        {
            if (resetPosition)
            {
                ResetPuckPosition();
            }
            PuckVisual.Visibility = Visibility.Visible;
            DropPuckSB.Begin(this);
            PlaySound(SoundDropPuck, 1f);
            UpdateAIRunning(true);
        }

        private void UpdateAIRunning(bool isRunning)
        {
            if (_playerLHS.AI != null)
            {
                _playerLHS.AI.IsRunning = isRunning;
            }
            if (_playerRHS.AI != null)
            {
                _playerRHS.AI.IsRunning = isRunning;
            }
        }

        private void PlaySound(string soundFileName, float volume)
        {
            if (App.ViewModel.Settings.IsSoundOn)
            {
                SoundPlayer.PlaySound(MainCanvas, soundFileName, volume);
            }
        }

        private void PlaySoundWithDelay(string soundFileName, float volume, TimeSpan delayStart)
        {
            if (App.ViewModel.Settings.IsSoundOn)
            {
                SoundPlayer.PlaySoundWithDelay(MainCanvas, soundFileName, volume, delayStart);
            }
        }

        private void DropPuckSB_Completed(object sender, EventArgs e)
        {
            if (App.ViewModel.CurrentView == AirHockeyVM.CurrentViewType.InGame)
            {
                _puck.Body.SetActive(true);
            }
        }

        private void ShowPowerOn()
        {
            PowerOnSB.Begin(this);
            PlaySound("Sounds/Flicker.wav", 1);
        }

        private void CreatePlayerAIs()
        {
            if (App.ViewModel.CurrentGame != null)
            {
                if (App.ViewModel.CurrentGame.Mode == AirHockeyGame.GameMode.Player1vsAI)
                {
                    if (App.ViewModel.Settings.IsRightHanded)
                    {
                        _playerLHS.AI = new BasicAIPlayer() { Level = App.ViewModel.CurrentGame.Level };
                        _playerRHS.AI = null;
                    }
                    else
                    {

                        _playerLHS.AI = null;
                        _playerRHS.AI = new BasicAIPlayer() { Level = App.ViewModel.CurrentGame.Level };
                    }
                }
                else if (App.ViewModel.CurrentGame.Mode == AirHockeyGame.GameMode.AIVsAI)
                {
                    _playerLHS.AI = new BasicAIPlayer() { Level = App.ViewModel.CurrentGame.Level };
                    _playerRHS.AI = new BasicAIPlayer() { Level = App.ViewModel.CurrentGame.Level };
                }
                else
                {
                    _playerLHS.AI = null;
                    _playerRHS.AI = null;
                }
            }
            else
            {
                _playerLHS.AI = null;
                _playerRHS.AI = null;
            }
        }
        #endregion

        #region Checking Logic

        private bool CheckForGoals()
        {
            if (_playerRHS.IsGoalPending)
            {
                _playerRHS.IsGoalPending = false;
                Goal(false, _playerRHS.LastGoalVolume);
                return true;
            }
            else if (_playerLHS.IsGoalPending)
            {
                _playerLHS.IsGoalPending = false;
                Goal(true, _playerLHS.LastGoalVolume);
                return true;
            }
            return false;
        }

        public static Vector2 GetValidatedPosition(Vector2 posPixels, float circRadius, bool isLHSPlayer)
        {
            float desiredX = posPixels.X;
            float desiredY = posPixels.Y;

            // Ensure we are in the well demarkated regions for either player.
            desiredY = Math.Max(desiredY, 25f + circRadius);
            desiredY = Math.Min(desiredY, 772f - circRadius);

            // Ensure we are not going beyond the limiting x bounds.
            desiredX = Math.Max(desiredX, 31.25f + circRadius);

            if (isLHSPlayer)
            {
                desiredY = Math.Min(desiredY, 400f - circRadius - 2f);
            }
            else //is RHS
            {
                desiredY = Math.Max(desiredY, 400f + circRadius + 2f);
            }

            if (desiredY + circRadius > 243f && desiredY - circRadius < 558f)
            {
                desiredX = Math.Min(desiredX, 416f - circRadius);
            }
            else
            {
                desiredX = Math.Min(desiredX, 448.75f - circRadius);
            }

            return new Vector2((float)desiredX, (float)desiredY);
        }

        #endregion
    }
}
