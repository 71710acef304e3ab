using Microsoft.Xna.Framework;
#if WINDOWS_PHONE
using MatterHackers.Xna.Silverlight;
using MatterHackers.Xna.Silverlight.Effects;
#endif
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Windows;
using Box2D.XNA;
#if !WINDOWS_PHONE
using Microsoft.Xna.Framework.Media; 
#endif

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
