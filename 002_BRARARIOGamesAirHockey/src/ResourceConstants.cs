/*
 * Upper-case display strings for the sound and handedness toggles, goal announcements and win
 * messages; WinExcl and WinsExcl begin with a space.
 */
namespace BRARARIO.Games.AirHockey
{
  public class ResourceConstants
  {
    public const string TurnSoundOn = "TURN SOUND ON";
    public const string TurnSoundOff = "TURN SOUND OFF";
    public const string LeftHanded = "I'M LEFT HANDED";
    public const string RightHanded = "I'M RIGHT HANDED";
    public const string You = "YOU";
    public const string WinExcl = " WIN !!!";
    public const string WinsExcl = " WINS !!!";
    public const string OwnGoalExcl = "OWN GOAL !!!";
    public const string GoalExcl = "GOAL !!!";
  }
}
