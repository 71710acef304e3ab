using System.Linq;
using System.Windows;
using Microsoft.Xna.Framework;
using Box2D.XNA;

namespace BRARARIO.Games.AirHockey
{
    public class Utils
    {
        public static Vector2 ConvertPointToVector2(Point pt)
        {
            Vector2 vector = new Vector2((float)pt.X, (float)pt.Y);
            return vector;
        }
        public static Point ConvertVector2ToPoint(Vector2 vector)
        {
            Point pt = new Point(vector.X, vector.Y);
            return pt;
        }

        /// <summary>
        /// Sets a velocity proportional to the gap instead of moving the body, so it closes quickly
        /// when far and slows near the target; e.g. a gap of 2 with quickFactor 10 gives speed 20.
        /// </summary>
        public static void AnimateBodyPosition(Body body, Vector2 moveTo, float quickFactor)
        {
            Vector2 v1 = body.Position;
            float newPosnX = (moveTo.X - v1.X) * quickFactor;
            float newPosnY = (moveTo.Y - v1.Y) * quickFactor;
            body.SetLinearVelocity(new Vector2((float)newPosnX, (float)newPosnY));
        }

    /// <summary>
    /// Adjusted to work with Silverlight
    /// </summary>
    /// <param name="theBody"></param>
    /// <returns></returns>
        public static Vector2 GetBodyStopPoint(Body theBody)
        {
            Vector2 posn = theBody.GetPosition();
            Vector2 velocity = theBody.GetLinearVelocity();
            // Projects the body 3.7 time units ahead at its current velocity, e.g. position 1 at
            // velocity 2 gives 8.4.
            return new Vector2(posn.X + velocity.X * 3.7f, posn.Y + velocity.Y * 3.7f);
        }

        /// <summary>
        /// From a line, get a point along the line
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="percent0To1">
        /// The percentage along the line from point2 to point1, where 1.0 represents point1</param>
        /// <returns></returns>
        public static Vector2 GetPointAlongLine(Vector2 pt1, Vector2 pt2, float percent0To1)
        {
            // Lerp runs from pt2 to pt1, so 0 returns pt2 and 1 returns pt1.
            return Vector2.Lerp(pt2, pt1, percent0To1);
        }
        public static float GetTravelTime(Vector2 pt1, Vector2 pt2, float speed)
        {
            float dist = Vector2.Distance(pt1, pt2);
            // Distance over speed, so a faster object arrives sooner; e.g. distance 7 at speed 10 gives 0.7.
            return (float)dist / speed;
        }

        /// <summary>
        /// Distance travelled in direction and speed of a Body in the time specified
        /// </summary>
        /// <param name="body"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static Vector2 GetDistanceInTime(Body body, float time)
        {
            Vector2 v1 = body.GetLinearVelocity();
            Vector2 v2 = body.GetPosition();
            // Straight-line projection with no damping or collisions.
            return new Vector2(v2.X + time * v1.X, v2.Y + time * v1.Y);
        }
    }
}
