/*
 * Table geometry in pixels for an 800-high, 480-wide table, with ScaleFactor 200 converting
 * physics units to pixels, plus the AI tick interval and the winning score. The Rect values are
 * System.Windows.Rect (x, y, width, height).
 */
using System.Windows;

namespace BRARARIO.Games.AirHockey
{
  public class TableConstants
  {
    public const float DesiredAITickMS = 50f;
    public const float ScaleFactor = 200f;

    public const float TableHeight = 800f;
    public const float TableWidth = 480f;
    public const float GoalCircleLeftY = 70f;
    public const float GoalCircleRightY = 730f;
    public const float GoalAreaUnreachableLeftCutoffY = 8f;
    public const float GoalAreaUnreachableRightCutoffY = 789f;

    public const float SignTopY = 243f;
    public const float SignBottomY = 558f;
    /// <summary>
    /// The top sign square spans Y 205 to 243, ending at SignTopY, while the bottom one starts at
    /// SignBottomY.
    /// </summary>
    public static Rect SignTopCorner = new Rect(435f, SignTopY - 38, 38f, 38f);
    public static Rect SignBottomCorner = new Rect(435f, SignBottomY, 38f, 38f);
    public const float SignLeftX = 416f;

    public const float MinX = 31.25f;
    public const float MinY = 25f;

    public const float MaxY = 772f;
    /// <summary>
    /// 480 - 31.25 = 448.75.
    /// </summary>
    public const float MaxXFree = TableWidth - MinX;

    /// <summary>
    /// StickyCornerLength is a const, so these static rects get 26.6 even though it is declared
    /// below them.
    /// </summary>
    public static Rect LowerLHSStickyCorner = new Rect(MinX, MinY, StickyCornerLength, StickyCornerLength);
    public static Rect UpperLHSStickyCorner = new Rect(417.15, MinY, StickyCornerLength, StickyCornerLength);
    /// <summary>
    /// The right-half corners occupy Y 745.4 to 772, ending at MaxY.
    /// </summary>
    public static Rect LowerRHSStickyCorner = new Rect(MinX, MaxY - StickyCornerLength, StickyCornerLength, StickyCornerLength);
    public static Rect UpperRHSStickyCorner = new Rect(417.15, MaxY - StickyCornerLength, StickyCornerLength, StickyCornerLength);
    public const float StickyCornerLength = 26.6f;

    public const float HalfPaddle = 36f;
    public const float HalfPuck = 19f;

    public const int HalfCircleLeft = 185;
    public const int HalfCircleRight = 295;
    public const int HalfCircleTop = 345;
    public const int HalfCircleBottom = 455;

    public const int MaxScore = 5;
  }
}
