/*
 * Pixel bands for the AI paddle's hover positions at three levels, safe, mid and attack; each
 * level sits higher on the Y axis and spans a wider X range than the one before.
 */
namespace BRARARIO.Games.AirHockey
{
  public class AIConstants
  {
    public const float MinYHoverSafe = 100f;
    public const float MaxYHoverSafe = 200f;

    public const float MinYHoverMid = 200f;
    public const float MaxYHoverMid = 275f;

    public const float MinYHoverAttack = 275f;
    public const float MaxYHoverAttack = 350f;

    public const float MinXHoverSafe = 150f;
    public const float MaxXHoverSafe = 330f;

    public const float MinXHoverMid = 125f;
    public const float MaxXHoverMid = 355f;

    public const float MinXHoverAttack = 100f;
    public const float MaxXHoverAttack = 380f;
  }
}
