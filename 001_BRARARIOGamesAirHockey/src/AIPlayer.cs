/*
 * Drives a computer-controlled air hockey paddle: each Step reads the puck's state, picks an
 * action and stores a target position and speed factor, which UpdatePosition animates toward at
 * the start of the next Step. Subclasses supply table geometry, coordinate conversion and random
 * target positions through the abstract methods, while this class holds the decision logic and the
 * timers behind it. A puck on the far side leads to timed hover patterns; otherwise, at most once
 * per RecentActionTime, the paddle defends, makes the opening hit or strikes. The Level setter
 * swaps in an AISettings block that tunes speeds, hover odds and timings, and IsPuckResetNeeded
 * reports a puck stuck for over a second back to the caller.
 */
using System;
using BRARARIO.Common;
using Box2D.XNA;
using Microsoft.Xna.Framework;

namespace BRARARIO.Games.AirHockey
{
    public abstract class AIPlayer
    {
        /// <summary>
        /// Current behaviour of the paddle; the hover values pair a level (Safe, Mid, Attack) with
        /// still or sweeping motion, and their actual positions come from the subclass.
        /// </summary>
        public enum Action
        {
            Idle,
            HoverSafeStill,
            HoverMidStill,
            HoverAttackStill,
            HoverSafeSweep,
            HoverMidSweep,
            HoverAttackSweep,
            HoverMock,
            Striking,

            DefendingDeflect,
            DefendingAttack
        }

        private Data.AirHockeyGame.GameLevel _level;
        /// <summary>
        /// Tuning for the current Level; replaced whenever Level is set, and the constructor sets
        /// Beginner so it is never null after construction.
        /// </summary>
        protected AISettings _settings;
        /// <summary>
        /// UTC time of the last SetAction call; Step compares it with RecentActionTime to throttle
        /// decisions, and Hover compares it with RecentActionTimeHover.
        /// </summary>
        private DateTime _lastActionTime;
        private RayCaster _rayCaster;
        public Vector2 StrikeTarget { get; set; }
        /// <summary>
        /// Target for the paddle in physics coordinates, set by the SetValidatedPosition methods
        /// and followed by UpdatePosition; while null the paddle is not animated.
        /// </summary>
        private Vector2? _desiredPositionPhysics;
        /// <summary>
        /// Speed factor passed with the target to Utils.AnimateBodyPosition; defending, attacking
        /// and hovering each use their own factor from _settings.
        /// </summary>
        private float _desiredSpeedFactor;
        public AIPlayer()
        {
            _lastActionTime = DateTime.UtcNow;
            _rayCaster = new RayCaster();
            CurrentAction = Action.Idle;
            this.Level = Data.AirHockeyGame.GameLevel.Beginner;
        }
        public Action CurrentAction { get; private set; }
        /// <summary>
        /// Setting the level also rebuilds _settings, so a change mid-game takes effect on the next
        /// Step.
        /// </summary>
        public Data.AirHockeyGame.GameLevel Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                _settings = GetSettings(_level);
            }
        }
        /// <summary>
        /// Any level other than Advanced or Intermediate gets the Beginner values. Higher levels
        /// move faster, decide sooner (RecentActionTime 350 ms against 500 ms) and give the safe
        /// hover band a larger share.
        /// </summary>
        private AISettings GetSettings(Data.AirHockeyGame.GameLevel level)
        {
            if (level == Data.AirHockeyGame.GameLevel.Advanced)
            {
                return new AISettings()
                {
                    HoverSpeedFactor = 2.5f,
                    DefendSpeedFactor = 16f,
                    AttackSpeedFactor = 15f,
                    
                    HoverSafePercent = 40,
                    HoverMidPercent = 25,
                    HoverAttackPercent = 15,
                    HoverMockPercent = 20,
                    RecentActionTime = TimeSpan.FromMilliseconds(350),
                    RecentActionTimeHover = TimeSpan.FromSeconds(2),
                    HoverSweepTime = TimeSpan.FromSeconds(4),
                    HoverSweepTickTime = TimeSpan.FromSeconds(1),
                    HoverMockTime = TimeSpan.FromSeconds(5)
                };
            }
            else if (level == Data.AirHockeyGame.GameLevel.Intermediate)
            {
                return new AISettings()
                {
                    HoverSpeedFactor = 1.5f,
                    DefendSpeedFactor = 13f,
                    AttackSpeedFactor = 12f,

                    HoverSafePercent = 35,
                    HoverMidPercent = 30,
                    HoverAttackPercent = 20,
                    HoverMockPercent = 15,
                    RecentActionTime = TimeSpan.FromMilliseconds(425),
                    RecentActionTimeHover = TimeSpan.FromSeconds(3),
                    HoverSweepTime = TimeSpan.FromSeconds(4),
                    HoverSweepTickTime = TimeSpan.FromSeconds(1),
                    HoverMockTime = TimeSpan.FromSeconds(4)
                };
            }
            return new AISettings()
            {
                HoverSpeedFactor = 1f,
                DefendSpeedFactor = 10f,
                AttackSpeedFactor = 9f,

                HoverSafePercent = 28,
                HoverMidPercent = 28,
                HoverAttackPercent = 28,
                HoverMockPercent = 16,
                RecentActionTime = TimeSpan.FromMilliseconds(500),
                RecentActionTimeHover = TimeSpan.FromSeconds(4),
                HoverSweepTime = TimeSpan.FromSeconds(4),
                HoverSweepTickTime = TimeSpan.FromSeconds(1),
                HoverMockTime = TimeSpan.FromSeconds(4)
            };
        }
        /// <summary>
        /// Runs first in every Step, so the paddle keeps moving toward the last chosen target even
        /// on calls where no new decision is made.
        /// </summary>
        private void UpdatePosition(Player thisPlayer)
        {
            if (_desiredPositionPhysics.HasValue)
            {
                Utils.AnimateBodyPosition(thisPlayer.Paddle.Body, _desiredPositionPhysics.Value, _desiredSpeedFactor);
            }
        }
        /// <summary>
        /// Used when the puck is heading straight at this player's goal and lies totally behind the
        /// paddle; moves to a deflect position at defend speed.
        /// </summary>
        private void DefendGoalDeflect(Player thisPlayer, Body puck, bool isOnLHS, Vector2 puckStopPointPhysics)
        {
            var targetPos = GetRandomDefendDeflectPositionPhysics(puck, isOnLHS, puckStopPointPhysics);
            SetValidatedPosition(targetPos, isOnLHS, _settings.DefendSpeedFactor);
            SetAction(Action.DefendingDeflect);
        }
        /// <summary>
        /// Used when the puck is heading at the goal but is not totally behind the paddle, moving
        /// to a defend-attack position at defend speed.
        /// </summary>
        private void DefendGoalAttack(Player thisPlayer, Body puck, bool isOnLHS, Vector2 puckStopPointPhysics)
        {
            var targetPos = GetRandomDefendAttackPositionPhysics(puck, thisPlayer, isOnLHS, puckStopPointPhysics);
            SetValidatedPosition(targetPos, isOnLHS, _settings.DefendSpeedFactor);
            SetAction(Action.DefendingAttack);
        }
        /// <summary>
        /// Chooses a strike spot in front of the puck when it is totally behind the player,
        /// otherwise behind it; both use AttackSpeedFactor and record Striking, which restarts the
        /// RecentActionTime throttle.
        /// </summary>
        private void TryScoreGoal(Player thisPlayer, Body puck, bool isOnLHS, Vector2 puckStopPointPhysics, bool isPuckTotallyBehindPlayer)
        {
            
            if (isPuckTotallyBehindPlayer)
            {
                var targetPos = GetRandomStrikeInFrontOfBallPositionPhysics(puck, thisPlayer, isOnLHS, puckStopPointPhysics);
                SetValidatedPosition(targetPos, isOnLHS, _settings.AttackSpeedFactor);
                SetAction(Action.Striking);
            }
            else
            {
                var targetPos = GetRandomStrikeBehindBallPositionPhysics(puck, thisPlayer, isOnLHS, puckStopPointPhysics);
                SetValidatedPosition(targetPos, isOnLHS, _settings.AttackSpeedFactor);
                SetAction(Action.Striking);
            }
        }
        #region Abstract Methods
        protected abstract bool IsPuckInStickyArea(Body puck, bool isOnLHS);
        protected abstract bool IsPuckInCorner(Body puck, bool isOnLHS);
        protected abstract float GetPaddleRadiusPhysics();
        protected abstract Vector2 GetValidatedPositionInPixels(Vector2 position, bool isLHSPlayer);
        protected abstract Vector2 GetValidatedPositionInPhysics(Vector2 position, bool isLHSPlayer);
        protected abstract Vector2 ConvertPixelToPhysicsCoords(Vector2 position);
        protected abstract Vector2 ConvertPhysicsToPixelCoords(Vector2 position);
        protected abstract Vector2 GetHoverMockPositionInPixels(Player otherPlayer);
        protected abstract Vector2 GetRandomHoverPositionInPixels(Action hoverLevel, Player thisPlayer, Player otherPlayer, bool isOnLHS);
        protected abstract Vector2 GetHoverSweepBouncePositionInPixels(Player thisPlayer, Action currentHoverLevel);

        protected abstract Vector2 GetRandomDefendDeflectPositionPhysics(Body puck, bool isOnLHS, Vector2 puckStopPointPhysics);
        protected abstract Vector2 GetRandomDefendAttackPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics);
        protected abstract Vector2 GetRandomStrikeBehindBallPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics);
        protected abstract Vector2 GetRandomStrikeInFrontOfBallPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics);
        /// <summary>
        /// The subclass reports the puck's side, heading, position relative to the paddle, whether
        /// it sits on the start line and whether it travels along the left side; GetPuckDetails
        /// derives the remaining flags.
        /// </summary>
        protected abstract void OnGetPuckDetails(Body puck, Player thisPlayer, bool isPlayerOnLHS, out bool isOnLHS, out bool isGoingToLHS, out bool isPuckTotallyBehindPlayer, out bool isPuckOnStartLine, out bool isTravellingAlongLeftSide);
        #endregion
        #region Step
        /// <summary>
        /// Clears the target, the opening-hit wait and the stuck and left-side tracking, then
        /// returns to Idle, which also restamps the action time.
        /// </summary>
        public void Reset()
        {
            _desiredPositionPhysics = Vector2.Zero;
            _desiredSpeedFactor = 0f;
            _isWaitingForFirstPuckHit = false;
            _isPuckStuck = false;

            _isTravellingAlongLeftSide = false;
            _isTravellingAlongLeftSideForAwhile = false;

            SetAction(Action.Idle);
        }
        /// <summary>
        /// One decision tick that does nothing unless IsRunning. IsPuckResetNeeded is cleared here
        /// and may be raised again by the stuck check, so callers must read it after each Step.
        /// </summary>
        public void Step(Player thisPlayer, Player otherPlayer, bool isOnLHS, Body puck, bool isContactMade)
        {
            if (!IsRunning) return;

            IsPuckResetNeeded = false;
            UpdatePosition(thisPlayer);
            var now = DateTime.UtcNow;

            bool isPuckOnWayToMe;
            bool isPuckOnWayToOtherPlayer;
            bool isOnOtherSideOfPlayer;
            bool isTravellingToOtherSideOfPlayer;
            bool isPuckTotallyBehindPlayer;
            bool isPuckOnStartLine;
            bool isTravellingAlongLeftSide;

            GetPuckDetails(puck, thisPlayer, isOnLHS, isOnLHS: out isPuckOnWayToOtherPlayer, isGoingToLHS: out isPuckOnWayToMe, isOnOtherSideOfPlayer: out isOnOtherSideOfPlayer, isTravellingToOtherSideOfPlayer: out isTravellingToOtherSideOfPlayer, isPuckTotallyBehindPlayer: out isPuckTotallyBehindPlayer, isPuckOnStartLine: out isPuckOnStartLine, isTravellingAlongLeftSide: out isTravellingAlongLeftSide);

            HandleTravelAlongLeftSide(isTravellingAlongLeftSide);

            // Hover while the puck is on the other side, or has slid along the left side for over
            // three seconds; a puck on the start line always goes to the action branch so the
            // opening hit is made.
            if (!isPuckOnStartLine &&
                (isOnOtherSideOfPlayer || _isTravellingAlongLeftSideForAwhile))
            {
                Hover(thisPlayer, otherPlayer, isOnLHS, now - _lastActionTime);
            }
            else
            {
                // New defend or strike targets are chosen only once RecentActionTime has passed
                // since the last SetAction; e.g. at Beginner a strike at t=0 blocks further
                // decisions until t>500 ms, while UpdatePosition keeps moving the paddle.
                var recentlyPerformedAction = (now - _lastActionTime < _settings.RecentActionTime);
                if (!recentlyPerformedAction)
                {
                    Vector2 puckStopPointPhysics;
                    // Defending takes priority over the opening hit and striking; the predicted
                    // stop point it returns is reused by all three branches.
                    var isPuckOnWayToGoalSensorDirect = IsPuckOnWayToGoalSensorDirect(puck, thisPlayer, out puckStopPointPhysics);


                    if (isPuckOnWayToGoalSensorDirect)
                    {
                        if (isPuckTotallyBehindPlayer)
                        {
                            DefendGoalDeflect(thisPlayer, puck, isOnLHS, puckStopPointPhysics);
                        }
                        else
                        {
                            DefendGoalAttack(thisPlayer, puck, isOnLHS, puckStopPointPhysics);
                        }
                    }
                    else if (isPuckOnStartLine)
                    {
                        FirstHit(thisPlayer, puck, isOnLHS, puckStopPointPhysics, isPuckTotallyBehindPlayer);
                    }
                    else
                    {
                        // Once the puck is in open play any pending opening-hit delay is dropped,
                        // so the next start-line puck draws a fresh delay.
                        _isWaitingForFirstPuckHit = false;
                        CheckForStuckPuck(thisPlayer, puck, isOnLHS);
                        TryScoreGoal(thisPlayer, puck, isOnLHS, puckStopPointPhysics, isPuckTotallyBehindPlayer);
                    }
                }


            }
        }
        #endregion Step
        #region HandleTravelAlongLeftSide
        bool _isTravellingAlongLeftSide;
        /// <summary>
        /// Set only after the puck has travelled along the left side without a break for more than
        /// three seconds; Step then hovers as if the puck were on the other side.
        /// </summary>
        bool _isTravellingAlongLeftSideForAwhile;
        DateTime _travelAlongLeftSideStartTime;
        /// <summary>
        /// Starts a local-time clock on the first call reporting left-side travel and raises the
        /// "for a while" flag after 3 s; any call without left-side travel clears both flags, so
        /// the 3 s must be unbroken.
        /// </summary>
        private void HandleTravelAlongLeftSide(bool isCurrentlyTravellingAlongLeftSide)
        {
            if (isCurrentlyTravellingAlongLeftSide)
            {
                if (!_isTravellingAlongLeftSide)
                {
                    _isTravellingAlongLeftSide = true;
                    _travelAlongLeftSideStartTime = DateTime.Now;
                }
                else
                {
                    if (DateTime.Now - _travelAlongLeftSideStartTime > TimeSpan.FromSeconds(3))
                    {
                        _isTravellingAlongLeftSideForAwhile = true;
                    }
                }
            }
            else
            {
                if (_isTravellingAlongLeftSide || _isTravellingAlongLeftSideForAwhile)
                {
                    _isTravellingAlongLeftSide = false;
                    _isTravellingAlongLeftSideForAwhile = false;
                }
            }
        } 
        #endregion
        #region Stuck
        bool _isPuckStuck;
        DateTime _puckStuckTime;
        /// <summary>
        /// Checked only from the strike branch of Step; any check that finds the puck free clears
        /// the flag, so the one-second clock restarts the next time it sticks.
        /// </summary>
        private void CheckForStuckPuck(Player thisPlayer, Body puck, bool isOnLHS)
        {

            if (IsPuckStuckSomewhere(thisPlayer, puck, isOnLHS))
            {
                HandleStuckPuck();
            }
            else
            {
                _isPuckStuck = false;
            }
        }
        /// <summary>
        /// The first stuck report records the time; later reports raise IsPuckResetNeeded once more
        /// than one second has passed, e.g. stuck at t=0 and still stuck at t=1.2 s gives a reset
        /// request.
        /// </summary>
        private void HandleStuckPuck()
        {
            if (!_isPuckStuck)
            {
                _isPuckStuck = true;
                _puckStuckTime = DateTime.Now;
            }
            else
            {
                if (DateTime.Now - _puckStuckTime > TimeSpan.FromSeconds(1))
                {
                    IsPuckResetNeeded = true;
                }
            }
        }
        #endregion
        #region First Hit
        /// <summary>
        /// True while a randomly delayed opening hit is pending.
        /// </summary>
        bool _isWaitingForFirstPuckHit;
        TimeSpan _firstPuckHitDelayTime;
        DateTime _firstPuckHitStartTime;

        /// <summary>
        /// The first call on a start-line puck draws a delay of 0–299 ms (Next's upper bound is
        /// exclusive) and returns; later calls strike once the delay has passed. No SetAction
        /// happens while waiting, so Step's throttle does not hold back these checks.
        /// </summary>
        private void FirstHit(Player thisPlayer, Body puck, bool isOnLHS, Vector2 puckStopPointPhysics, bool isPuckTotallyBehindPlayer)
        {
            if (!_isWaitingForFirstPuckHit)
            {
                _firstPuckHitDelayTime = TimeSpan.FromMilliseconds(_random.Next(0, 300));
                _firstPuckHitStartTime = DateTime.Now;
                _isWaitingForFirstPuckHit = true;
            }
            else
            {
                if (DateTime.Now - _firstPuckHitStartTime > _firstPuckHitDelayTime)
                {
                    _isWaitingForFirstPuckHit = false;
                    TryScoreGoal(thisPlayer, puck, isOnLHS, puckStopPointPhysics, isPuckTotallyBehindPlayer);
                }
            }
        }

        #endregion
        #region Running
        /// <summary>
        /// Step returns at once while this is false.
        /// </summary>
        public bool IsRunning { get; set; } 
        #endregion
        #region IsPuckResetNeeded
        /// <summary>
        /// Raised by the stuck check and cleared at the start of every Step.
        /// </summary>
        public bool IsPuckResetNeeded { get; set; } 
        #endregion
        #region IsPuckStuckSomewhere
        /// <summary>
        /// Stuck means a linear velocity of length below 1 while the subclass reports the puck in a
        /// sticky area or a corner.
        /// </summary>
        private bool IsPuckStuckSomewhere(Player thisPlayer, Body puck, bool isOnLHS)
        {
            return (puck.GetLinearVelocity().Length() < 1) && (IsPuckInStickyArea(puck, isOnLHS) || IsPuckInCorner(puck, isOnLHS));
        } 
        #endregion
        #region IsPuckOnWayToGoalSensorDirect
        /// <summary>
        /// Casts a ray from the puck to the point where it is predicted to stop and reports whether
        /// the first fixture hit is this player's goal sensor; the stop point is handed back for
        /// the caller's targeting.
        /// </summary>
        private bool IsPuckOnWayToGoalSensorDirect(Body puck, Player thisPlayer, out Vector2 puckStopPointPhysics)
        {
            puckStopPointPhysics = Utils.GetBodyStopPoint(puck);
            var puckPosition = puck.GetPosition();

            // If I can see my goal-sensor, I need to defend
            _rayCaster.RayCast(puck, puckPosition, puckStopPointPhysics);
            if (_rayCaster.Fixture != null)
            {
                if (_rayCaster.Fixture.GetBody() == thisPlayer.GoalSensorBody)
                {
                    return true;
                }
                else if (_rayCaster.Fixture.GetBody() == thisPlayer.Paddle.Body)
                {
                    // When the paddle blocks the ray, the cast is repeated from just past it: the
                    // hit fraction is advanced by the paddle diameter as a share of the path, plus
                    // 5%. E.g. a 10-unit path, radius 0.5 and a hit at 0.3 restart the ray at 0.3
                    // + 0.1 × 1.05 = 0.405.
                    var paddleRadiusPhysics = GetPaddleRadiusPhysics();

                    var paddleDiameterPhysics = paddleRadiusPhysics * 2f;
                    var distance = Vector2.Distance(puckPosition, puckStopPointPhysics);
                    var paddleAdjustedFraction = _rayCaster.Fraction + ((paddleDiameterPhysics / distance) * 1.05f);
                    var rayEndPoint = Utils.GetPointAlongLine(puckPosition, puckStopPointPhysics, paddleAdjustedFraction);

                    _rayCaster.RayCast(puck, rayEndPoint, puckStopPointPhysics);
                    // Only a goal sensor found beyond the paddle counts; any other fixture, or
                    // none, gives false.
                    return (_rayCaster.Fixture != null) && (_rayCaster.Fixture.GetBody() == thisPlayer.GoalSensorBody);
                }
            }
            // No fixture hit, or one that is neither the sensor nor the paddle, means no direct
            // threat.
            return false;
        } 
        #endregion
        #region Hover
        /// <summary>
        /// HoverMock is not included, so Hover handles it in its own branch and re-rolls it only
        /// when HoverMockTime expires.
        /// </summary>
        private bool IsHovering()
        {
            return (CurrentAction == Action.HoverAttackStill) || (CurrentAction == Action.HoverMidStill) || (CurrentAction == Action.HoverSafeStill) || (CurrentAction == Action.HoverMidSweep) || IsSweepHovering();
        }
        private bool IsSweepHovering()
        {
            return (IsActionSweepHovering(CurrentAction));
        }
        private bool IsActionSweepHovering(Action action)
        {
            return (action == Action.HoverAttackSweep) || (action == Action.HoverMidSweep) || (action == Action.HoverSafeSweep);
        }
        /// <summary>
        /// Rolls 0–99 and maps it onto cumulative bands, with a separate 50% roll choosing sweep or
        /// still; mock takes whatever lies above the three bands. At Beginner (28/28/28): 0–28
        /// safe, 29–56 mid, 57–84 attack, 85–99 mock.
        /// </summary>
        private Action GetRandomHoverLevel()
        {
            var hoverPercent = _random.Next(0, 100);
            var isSweepHover = _random.Next(0, 100) < 50;
            if (hoverPercent <= _settings.HoverSafePercent)
            {
                return isSweepHover ? Action.HoverSafeSweep : Action.HoverSafeStill;
            }
            if (hoverPercent > _settings.HoverSafePercent && hoverPercent <= (_settings.HoverSafePercent + _settings.HoverMidPercent))
            {
                return isSweepHover ? Action.HoverMidSweep : Action.HoverMidStill;
            }
            if (hoverPercent > (_settings.HoverSafePercent + _settings.HoverMidPercent) && hoverPercent <= (_settings.HoverSafePercent + _settings.HoverMidPercent + _settings.HoverAttackPercent))
            {
                return isSweepHover ? Action.HoverAttackSweep : Action.HoverAttackStill;
            }
            return Action.HoverMock;
        }
        /// <summary>
        /// Every action change restarts the timer used by both Step's throttle and Hover's
        /// recent-hover check.
        /// </summary>
        private void SetAction(Action action)
        {
            CurrentAction = action;
            _lastActionTime = DateTime.UtcNow;
        }
        /// <summary>
        /// Sweep hovers bounce to a new point every HoverSweepTickTime and are re-rolled after
        /// HoverSweepTime; a mock hover follows the other player on each call until HoverMockTime;
        /// still hovers and non-hover actions re-roll once RecentActionTimeHover has passed.
        /// </summary>
        private void Hover(Player thisPlayer, Player otherPlayer, bool isOnLHS, TimeSpan timeSinceLastAction)
        {
            var wasHovering = IsHovering();
            // A non-hover action such as Striking makes this false, so entering Hover rolls a
            // level at once; at Advanced a still hover set 1.5 s ago stays (1.5 s <= 2 s), and at
            // 2.1 s a new level is drawn.
            var performedRecentHover = wasHovering && timeSinceLastAction <= _settings.RecentActionTimeHover;
            var wasSweepHover = IsSweepHovering();
            var performRandomHover = false;
            if (wasSweepHover)
            {
                var totalSweepHoverTime = DateTime.Now - _sweepHoverStartTime;
                var totalSweepHoverTickTime = DateTime.Now - _sweepHoverLastChange;
                if (totalSweepHoverTime > _settings.HoverSweepTime)
                {
                    performRandomHover = true;
                }
                else if (totalSweepHoverTickTime > _settings.HoverSweepTickTime)
                {
                    BounceHoverSweep(thisPlayer, CurrentAction, isOnLHS);
                }
            }
            else if (CurrentAction == Action.HoverMock)
            {
                if (DateTime.Now - _mockHoverStartTime > _settings.HoverMockTime)
                {
                    performRandomHover = true;
                }
                else
                {
                    var pos = GetHoverMockPositionInPixels(otherPlayer);
                    SetValidatedPositionInPixels(pos, isOnLHS, _settings.HoverSpeedFactor);
                }
            }
            else
            {
                performRandomHover = !performedRecentHover;
            }
            if (performRandomHover)
            {
                var hoverLevel = GetRandomHoverLevel();
                SetAction(hoverLevel);
                MoveToHoverLevel(thisPlayer, otherPlayer, hoverLevel, isOnLHS);
            }
        }
        /// <summary>
        /// Updates only the tick timestamp, not the action time, so the sweep's overall
        /// HoverSweepTime limit keeps running from its start.
        /// </summary>
        private void BounceHoverSweep(Player thisPlayer, Action hoverAction, bool isOnLHS)
        {
            var nextPos = GetHoverSweepBouncePositionInPixels(thisPlayer, hoverAction);
            _sweepHoverLastChange = DateTime.Now;
            SetValidatedPositionInPixels(nextPos, isOnLHS, _settings.HoverSpeedFactor);

        }
        /// <summary>
        /// Starts the clock for the chosen pattern before moving, because Hover reads it on the
        /// following calls.
        /// </summary>
        private void MoveToHoverLevel(Player thisPlayer, Player otherPlayer, Action hoverLevel, bool isOnLHS)
        {
            if (IsActionSweepHovering(hoverLevel))
            {
                _sweepHoverStartTime = DateTime.Now;
                _sweepHoverLastChange = _sweepHoverStartTime;
            }
            else if (hoverLevel == Action.HoverMock)
            {
                _mockHoverStartTime = DateTime.Now;
            }
            var pos = GetRandomHoverPositionInPixels(hoverLevel, thisPlayer, otherPlayer, isOnLHS);
            SetValidatedPositionInPixels(pos, isOnLHS, _settings.HoverSpeedFactor);
        }
        /// <summary>
        /// The sweep and mock clocks use local time and are compared only with each other.
        /// </summary>
        DateTime _sweepHoverStartTime;
        DateTime _sweepHoverLastChange;
        DateTime _mockHoverStartTime;
        #endregion
        #region TargetPosition
        /// <summary>
        /// Clamps the target in pixel space through the subclass, then converts it to physics
        /// coordinates for UpdatePosition.
        /// </summary>
        protected void SetValidatedPositionInPixels(Vector2 position, bool isLHSPlayer, float speedFactor)
        {
            _desiredPositionPhysics = ConvertPixelToPhysicsCoords(GetValidatedPositionInPixels(position, isLHSPlayer));
            _desiredSpeedFactor = speedFactor;
        }
        /// <summary>
        /// Counterpart for targets already in physics coordinates, clamped there by the subclass.
        /// </summary>
        protected void SetValidatedPosition(Vector2 position, bool isLHSPlayer, float speedFactor)
        {
            _desiredPositionPhysics = GetValidatedPositionInPhysics(position, isLHSPlayer);
            _desiredSpeedFactor = speedFactor;
        }
        private void UpdateVelocity(Body body, Vector2 moveTo)
        {
            var p = body.Position;
            var x = (moveTo.X - p.X) * .1f;
            var y = (moveTo.Y - p.Y) * .1f;
            body.SetLinearVelocity(new Vector2((float)x, (float)y));
        }
        #endregion
        #region GetPuckDetails
        /// <summary>
        /// The puck is on the other side when its side differs from the player's, e.g. player on
        /// LHS and puck not on LHS; it is travelling to the other side when it is on this player's
        /// side but heading away from the side it is on.
        /// </summary>
        private void GetPuckDetails(Body puck, Player thisPlayer, bool isPlayerOnLHS,
            out bool isOnLHS, out bool isGoingToLHS, out bool isOnOtherSideOfPlayer, out bool isTravellingToOtherSideOfPlayer, out bool isPuckTotallyBehindPlayer, out bool isPuckOnStartLine, out bool isTravellingAlongLeftSide)
        {

            OnGetPuckDetails(puck, thisPlayer, isPlayerOnLHS, out isOnLHS, out isGoingToLHS, out isPuckTotallyBehindPlayer, out isPuckOnStartLine, out isTravellingAlongLeftSide);

            isOnOtherSideOfPlayer = (isPlayerOnLHS && !isOnLHS) || (!isPlayerOnLHS && isOnLHS);
            isTravellingToOtherSideOfPlayer = !isOnOtherSideOfPlayer && ((isOnLHS && !isGoingToLHS) || (!isOnLHS && isGoingToLHS));
        }

        /// <summary>
        /// Draws Y in [minY, maxY) with a fixed X; for the right-hand player Y is mirrored as
        /// tableHeight − y, e.g. height 800 and y 100 give 700, so subclasses can give bounds from
        /// the left player's view. The bounds are truncated to ints.
        /// </summary>
        protected Vector2 GetRandomPositionInPixels(bool isOnLHS, float minY, float maxY, float X, float tableHeight)
        {
            var y = _random.Next((int)minY, (int)maxY);
            var posY = isOnLHS ? y : (int)tableHeight - y;
            return new Vector2(X, posY);
        }
        /// <summary>
        /// Same as above, with X also drawn from [minX, maxX) and not mirrored.
        /// </summary>
        protected Vector2 GetRandomPositionInPixels(bool isOnLHS, float minY, float maxY, float minX, float maxX, float tableHeight)
        {
            var y = _random.Next((int)minY, (int)maxY);
            var x = _random.Next((int)minX, (int)maxX);
            var posY = isOnLHS ? y : (int)tableHeight - y;
            return new Vector2(x, posY);
        }
        #endregion
        #region Statics
        /// <summary>
        /// One generator shared by every AI instance and subclass.
        /// </summary>
        protected static Random _random = new Random();  
        #endregion
    }
    /// <summary>
    /// Speed factors go to Utils.AnimateBodyPosition, the percent values are cut-offs on a 0–99
    /// roll, and the TimeSpans drive the action throttle and hover timers.
    /// </summary>
    public class AISettings
    {
        public float HoverSpeedFactor;
        public float DefendSpeedFactor;
        public float AttackSpeedFactor;
        public float HoverSafePercent;
        public float HoverMidPercent;
        public float HoverAttackPercent;
        public float HoverMockPercent;
        public TimeSpan RecentActionTime;
        public TimeSpan RecentActionTimeHover;
        public TimeSpan HoverSweepTime;
        public TimeSpan HoverSweepTickTime;
        public TimeSpan HoverMockTime;
    }
}
