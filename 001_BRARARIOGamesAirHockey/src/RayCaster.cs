/*
 * Casts a ray through the physics world that a given body belongs to, and keeps the hit reported
 * by the world's callback in public properties for the caller to read afterwards. The callback
 * returns the hit's fraction, which under Box2D's ray-cast rules clips the ray there. So once the
 * cast finishes, the properties hold the nearest fixture hit. Results from the previous cast are
 * cleared first, so a ray that hits nothing leaves Fixture null and the other values at zero.
 */
using Microsoft.Xna.Framework;
using Box2D.XNA;

namespace BRARARIO.Games.AirHockey
{
    public class RayCaster
    {
        public Fixture Fixture { get; set; }
        public Vector2 Point { get; set; }
        public Vector2 Normal { get; set; }
        public float Fraction { get; set; }

        bool _isClear;
        RayCastCallback _callback;
        public RayCaster()
        {
            // The delegate is created once and reused for every cast.
            _callback = new RayCastCallback(ReportFixtureFromRayCast);
            _isClear = true;
        }

        /// <summary>
        /// The body is used only to find its world. The ray still reports whatever fixture it meets
        /// first, which may be that body itself.
        /// </summary>
        public void RayCast(Body theBody, Vector2 point1, Vector2 point2)
        {
            World world = theBody.GetWorld();
            if (!_isClear)
            {
                Clear();
            }
            world.RayCast(_callback, point1, point2);
        }

        private void Clear()
        {
            this.Fixture = null;
            this.Point = new Vector2();
            this.Normal = new Vector2();
            this.Fraction = 0.0f;
            _isClear = true;
        }

        /// <summary>
        /// Overwrites the stored hit each time it is called. Returning the fraction shortens the
        /// ray, so later reports can only be closer.
        /// </summary>
        private float ReportFixtureFromRayCast(Fixture fix, Vector2 point, Vector2 normal, float fraction)
        {
            this.Fixture = fix;
            this.Point = point;
            this.Normal = normal;
            this.Fraction = fraction;
            _isClear = false;
            return fraction;
        }

    }
}
