/*
 * Supplies the table-specific geometry and targeting that the AIPlayer base calls. It converts
 * between physics and pixel coordinates (pixel Y is physics Y times ScaleFactor), classifies where
 * the puck is and how it moves, and picks hover points from the AIConstants bands. Strike and
 * defend targets come from projecting the puck with Utils helpers. Each of the four target methods
 * stores its result in StrikeTarget before returning it. Random draws use the base's _random, and
 * speed factors come from _settings.
 */
using System;
using System.Linq;
using Box2D.XNA;
using Microsoft.Xna.Framework;
using System.Windows;

namespace BRARARIO.Games.AirHockey
{
  public class BasicAIPlayer : AIPlayer
  {
    /// <summary>
    /// Converts the puck's physics position to a pixel Point and tests it against the sign corner
    /// for the given half: the top sign corner for the left half and the bottom one otherwise.
    /// </summary>
    protected override bool IsPuckInStickyArea(Body puck, bool isOnLHS)
    {
      Point point = Utils.ConvertVector2ToPoint(ConvertPhysicsToPixelCoords(puck.Position));
      return (isOnLHS ? TableConstants.SignTopCorner : TableConstants.SignBottomCorner).Contains(point);
    }

    /// <summary>
    /// Works in pixel Y. With TableHeight 800, halfWay is 400, so the puck counts as on the start
    /// line at Y 392 to 408 when its speed is under 0.03. For a left-half player at Y 150, the puck
    /// is totally behind once its Y is below 150 - 36 - 19 = 95.
    /// </summary>
    protected override void OnGetPuckDetails(Body puck, Player thisPlayer, bool isPlayerOnLHS, out bool isOnLHS, out bool isGoingToLHS, out bool isPuckTotallyBehindPlayer, out bool isPuckOnStartLine, out bool isTravellingAlongLeftSide)
    {
      float puckY = puck.GetPosition().Y * TableConstants.ScaleFactor;
      Vector2 vel = puck.GetLinearVelocity();
      // A zero Y velocity counts as heading to the left half.
      isGoingToLHS = vel.Y <= 0;
      float halfWay = TableConstants.TableHeight / 2;
      isOnLHS = puckY < halfWay;
      float playerY = thisPlayer.Paddle.Body.GetPosition().Y * TableConstants.ScaleFactor;
      isPuckOnStartLine = puck.GetLinearVelocity().Length() < 0.03f && puckY > halfWay * 0.98f && puckY < halfWay * 1.02f;

      if (isPlayerOnLHS)
        isPuckTotallyBehindPlayer = puckY < playerY - TableConstants.HalfPaddle - TableConstants.HalfPuck;
      else
        isPuckTotallyBehindPlayer = puckY > playerY + TableConstants.HalfPaddle + TableConstants.HalfPuck;
      // Any negative X velocity passes the first test, and Y speed in either direction must exceed
      // 0.1.
      isTravellingAlongLeftSide = vel.X < 0.01f && Math.Abs(vel.Y) > 0.1f && IsPuckOnLeftSide(puck);
    }

    /// <summary>
    /// 0.27625 physics units is 55.25 pixels at scale 200.
    /// </summary>
    private bool IsPuckOnLeftSide(Body puck)
    {
      return puck.Position.X <= 0.27625f;
    }

    /// <summary>
    /// A physics X under 1.2 (240 px, half the 480-px width) means the paddle is left of centre.
    /// The method then returns the band's far X edge: the max X when left, the min X when right,
    /// keeping the paddle's current pixel Y. Any level other than safe or mid sweep uses the attack
    /// band.
    /// </summary>
    protected override Vector2 GetHoverSweepBouncePositionInPixels(Player thisPlayer, Action currentHoverLevel)
    {
      bool currentPlayerOnLeftHandSide = thisPlayer.Paddle.Body.Position.X < 1.2f;
      float playerY = thisPlayer.Paddle.Body.Position.Y * TableConstants.ScaleFactor;
      if (currentHoverLevel == Action.HoverSafeSweep)
        return new Vector2(currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverSafe : AIConstants.MinXHoverSafe, playerY);
      if (currentHoverLevel == Action.HoverMidSweep)
        return new Vector2(currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverMid : AIConstants.MinXHoverMid, playerY);
      return new Vector2(currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverAttack : AIConstants.MinXHoverAttack, playerY);
    }

    /// <summary>
    /// Mirrors the other paddle's physics Y about 4 (800 px / 200, the table length), so Y 3.5
    /// becomes 0.5, then converts to pixels.
    /// </summary>
    protected override Vector2 GetHoverMockPositionInPixels(Player otherPlayer)
    {
      Vector2 otherPlayerPosn = otherPlayer.Paddle.Body.Position;
      return ConvertPhysicsToPixelCoords(new Vector2(otherPlayerPosn.X, 4f - otherPlayerPosn.Y));
    }

    /// <summary>
    /// Still levels draw X from the whole band. Sweep levels draw X from the band's far edge up to
    /// MaxXFree, so a left-of-centre paddle on the safe sweep gets 330 to 448.75. An unmatched
    /// level falls back to the mirrored position.
    /// </summary>
    protected override Vector2 GetRandomHoverPositionInPixels(Action hoverLevel, Player thisPlayer, Player otherPlayer, bool isOnLHS)
    {
      bool currentPlayerOnLeftHandSide = thisPlayer.Paddle.Body.Position.X < 1.2f;

      if (hoverLevel == Action.HoverSafeStill)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverSafe, AIConstants.MaxYHoverSafe, AIConstants.MinXHoverSafe, AIConstants.MaxXHoverSafe, TableConstants.TableHeight);
      if (hoverLevel == Action.HoverSafeSweep)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverSafe, AIConstants.MaxYHoverSafe, currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverSafe : AIConstants.MinXHoverSafe, TableConstants.MaxXFree, TableConstants.TableHeight);
      if (hoverLevel == Action.HoverMidStill)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverMid, AIConstants.MaxYHoverMid, AIConstants.MinXHoverMid, AIConstants.MaxXHoverMid, TableConstants.TableHeight);
      if (hoverLevel == Action.HoverMidSweep)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverMid, AIConstants.MaxYHoverMid, currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverMid : AIConstants.MinXHoverMid, TableConstants.MaxXFree, TableConstants.TableHeight);
      if (hoverLevel == Action.HoverAttackStill)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverAttack, AIConstants.MaxYHoverAttack, AIConstants.MinXHoverAttack, AIConstants.MaxXHoverAttack, TableConstants.TableHeight);
      if (hoverLevel == Action.HoverAttackSweep)
        return GetRandomPositionInPixels(isOnLHS, AIConstants.MinYHoverAttack, AIConstants.MaxYHoverAttack, currentPlayerOnLeftHandSide ? AIConstants.MaxXHoverAttack : AIConstants.MinXHoverAttack, TableConstants.MaxXFree, TableConstants.TableHeight);
      return GetHoverMockPositionInPixels(otherPlayer);
    }

    /// <summary>
    /// Despite its name, goalWidth holds the goal-line Y in physics: 0.125 for the left half, 3.86
    /// for the right. The line from the stop point through the puck is extended to that Y. For a
    /// puck at (1.0, 2.0), a stop point at (1.2, 2.5) and the left half, ratio = (0.125 - 2) / -0.5
    /// = 3.75, so X = 1.0 + (-0.2 × 3.75) = 0.25.
    /// </summary>
    protected override Vector2 GetRandomDefendDeflectPositionPhysics(Body puck, bool isOnLHS, Vector2 puckStopPointPhysics)
    {
      float goalWidth;
      if (isOnLHS)
        goalWidth = TableConstants.MinY / TableConstants.ScaleFactor;
      else
        goalWidth = TableConstants.MaxY / TableConstants.ScaleFactor;

      Vector2 puckPosn = puck.GetPosition();
      float parallelDiff = puckPosn.Y - puckStopPointPhysics.Y;
      float sideSideDiff = puckPosn.X - puckStopPointPhysics.X;

      float ratioToGoalPosn = (goalWidth - puckPosn.Y) / parallelDiff;
      float parallelPosnAtGoal = puckPosn.X + (sideSideDiff * ratioToGoalPosn);

      // The fraction passed to GetPointAlongLine is drawn from [0.3, 1.0).
      double pcnt = _random.NextDouble();
      pcnt = pcnt * 0.7f;
      pcnt = pcnt + 0.3f;

      Vector2 target = Utils.GetPointAlongLine(puckPosn, new Vector2(parallelPosnAtGoal, goalWidth), (float)pcnt);
      StrikeTarget = target;
      return target;
    }

    /// <summary>
    /// Estimates the paddle's travel time to the puck at DefendSpeedFactor, then passes 1.2 times
    /// that time to Utils.GetDistanceInTime for the target.
    /// </summary>
    protected override Vector2 GetRandomDefendAttackPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics)
    {
      float timeToTarget = Utils.GetTravelTime(puck.GetPosition(), thisPlayer.Paddle.Body.GetPosition(), _settings.DefendSpeedFactor);
      Vector2 target = Utils.GetDistanceInTime(puck, timeToTarget * 1.2f);
      StrikeTarget = target;
      return target;
    }

    protected override Vector2 GetRandomStrikeBehindBallPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics)
    {
      Vector2 puckPosn = puck.GetPosition();
      float timeToTarget = Utils.GetTravelTime(puckPosn, thisPlayer.Paddle.Body.GetPosition(), _settings.AttackSpeedFactor);
      // scale = HalfPuck / factor^1.3: a factor of 1 gives 19, and a factor of 2 gives about 19 /
      // 2.46 ≈ 7.7. The extra 0.17 added to the time applies only in this behind-the-ball variant.
      float scale = (float)((double)TableConstants.HalfPuck / Math.Pow((double)_settings.AttackSpeedFactor, 1.3f));
      Vector2 target = Utils.GetDistanceInTime(puck, (timeToTarget * scale) + 0.17f);
      // Random.Next(-1, 1) excludes its upper bound, so each axis moves by -0.01 or 0.
      target.X += (float)_random.Next(-1, 1) / 100f;
      target.Y += (float)_random.Next(-1, 1) / 100f;
      StrikeTarget = target;
      return target;
    }

    protected override Vector2 GetRandomStrikeInFrontOfBallPositionPhysics(Body puck, Player thisPlayer, bool isOnLHS, Vector2 puckStopPointPhysics)
    {
      Vector2 puckPosn = puck.GetPosition();
      float timeToTarget = Utils.GetTravelTime(puckPosn, thisPlayer.Paddle.Body.GetPosition(), _settings.AttackSpeedFactor);
      float scale = (float)((double)TableConstants.HalfPuck / Math.Pow((double)_settings.AttackSpeedFactor, 1.3f));
      Vector2 target = Utils.GetDistanceInTime(puck, timeToTarget * scale);
      // Moves the target 0.3 along X toward the paddle's side of it.
      target.X += target.X < thisPlayer.Paddle.Body.Position.X ? 0.3f : -0.3f;
      // The Y shift is always toward this half's end of the table. It is larger (0.4) when the
      // puck's Y velocity points that way; for the right half, a zero velocity counts as pointing
      // that way.
      if (isOnLHS)
        target.Y += puck.GetLinearVelocity().Y >= 0 ? -0.2f : -0.4f;
      else
        target.Y += puck.GetLinearVelocity().Y >= 0 ? 0.4f : 0.2f;
      target.X += (float)_random.Next(-1, 1) / 100f;
      target.Y += (float)_random.Next(-1, 1) / 100f;
      StrikeTarget = target;
      return target;
    }

    protected override float GetPaddleRadiusPhysics()
    {
      // 36 / 200 gives 0.18 physics units.
      return TableConstants.HalfPaddle / TableConstants.ScaleFactor;
    }

    protected override Vector2 ConvertPixelToPhysicsCoords(Vector2 position)
    {
      return TableVectors.ConvertPixelToPhysicsCoordsV(position);
    }

    protected override Vector2 ConvertPhysicsToPixelCoords(Vector2 position)
    {
      return TableVectors.ConvertPhysicsToPixelCoordsV(position);
    }

    protected override Vector2 GetValidatedPositionInPixels(Vector2 position, bool isLHSPlayer)
    {
      return AirHockeyTable.GetValidatedPosition(position, TableConstants.HalfPaddle, isLHSPlayer);
    }

    /// <summary>
    /// Round-trips through pixels so that the pixel-space AirHockeyTable.GetValidatedPosition, with
    /// paddle half-size 36, also serves physics callers.
    /// </summary>
    protected override Vector2 GetValidatedPositionInPhysics(Vector2 position, bool isLHSPlayer)
    {
      Vector2 pixelPosn = ConvertPhysicsToPixelCoords(position);
      return ConvertPixelToPhysicsCoords(AirHockeyTable.GetValidatedPosition(pixelPosn, TableConstants.HalfPaddle, isLHSPlayer));
    }

    /// <summary>
    /// Each half has two 26.6-px corner squares at its own Y end, one at MinX and one at X 417.15;
    /// the puck counts if either contains its pixel point.
    /// </summary>
    protected override bool IsPuckInCorner(Body puck, bool isOnLHS)
    {
      Point point = Utils.ConvertVector2ToPoint(ConvertPhysicsToPixelCoords(puck.Position));
      Rect upperCorner = isOnLHS ? TableConstants.UpperLHSStickyCorner : TableConstants.UpperRHSStickyCorner;
      Rect lowerCorner = isOnLHS ? TableConstants.LowerLHSStickyCorner : TableConstants.LowerRHSStickyCorner;
      return upperCorner.Contains(point) || lowerCorner.Contains(point);
    }
  }
}
