using Microsoft.Xna.Framework;
#if WINDOWS_PHONE
using MatterHackers.Xna.Silverlight;
using MatterHackers.Xna.Silverlight.Effects;
#endif
using System.Windows;
using Box2D.XNA;

namespace BRARARIO.Games.AirHockey
{
    public struct Player
    {
        public BodyVisual Paddle;

        public Body GoalSensorBody;
        public Vector2 DesiredPosition;
        public bool IsPaddleBeingTouched;
        public int TouchID;
        public System.Windows.Point TouchStartOffset;
        public bool IsGoalPending;
        public float LastGoalVolume;

        public AIPlayer AI;
    }
}
