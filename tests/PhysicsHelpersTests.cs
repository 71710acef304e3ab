/*
 * Builds small scenes in a Box2D world with zero gravity and checks RayCaster's nearest-hit result
 * and the Utils motion helpers against hand-worked numbers. xUnit makes a new class instance per
 * test, so each test gets its own _world.
 */
using Box2D.XNA;
using Microsoft.Xna.Framework;
using Xunit;

namespace BRARARIO.Games.AirHockey.Tests
{
    public class PhysicsHelpersTests
    {
        private readonly World _world = new World(Vector2.Zero, true);

        private Body CreateCircle(BodyType type, Vector2 position, float radius, bool isSensor)
        {
            Body body = _world.CreateBody(new BodyDef { type = type, position = position });
            body.CreateFixture(new FixtureDef { shape = new CircleShape { _radius = radius }, density = 1f, isSensor = isSensor });
            return body;
        }

        #region RayCaster

        [Fact]
        public void OfTwoFixturesOnTheRayTheNearerIsKept()
        {
            Body start = CreateCircle(BodyType.Dynamic, Vector2.Zero, 0.1f, false);
            Body near = CreateCircle(BodyType.Static, new Vector2(0, 2), 0.5f, false);
            CreateCircle(BodyType.Static, new Vector2(0, 6), 0.5f, false);
            RayCaster rayCaster = new RayCaster();

            // The ray runs from the origin to (0, 10). The near circle's edge is at y 1.5,
            // fraction 1.5 / 10 = 0.15, and the far one's is at 5.5, fraction 0.55, so the lower
            // fraction must win. The start body sits on the ray's origin and is expected not to be
            // reported.
            rayCaster.RayCast(start, Vector2.Zero, new Vector2(0, 10));

            Assert.Same(near, rayCaster.Fixture.GetBody());
            Assert.Equal(1.5f, rayCaster.Point.Y, 4);
            Assert.Equal(0.15f, rayCaster.Fraction, 4);
        }

        [Fact]
        public void ASensorIsHitAndALaterMissClearsTheResult()
        {
            Body start = CreateCircle(BodyType.Dynamic, Vector2.Zero, 0.1f, false);
            Body goal = _world.CreateBody(new BodyDef { type = BodyType.Static });
            PolygonShape box = new PolygonShape();
            box.Set(new[] { new Vector2(-1, 3), new Vector2(1, 3), new Vector2(1, 4), new Vector2(-1, 4) }, 4);
            goal.CreateFixture(new FixtureDef { shape = box, isSensor = true });
            RayCaster rayCaster = new RayCaster();

            // The box spans y 3 to 4, so a ray of length 4 first meets it at y 3, fraction 3 / 4 =
            // 0.75, even though the fixture is a sensor.
            rayCaster.RayCast(start, Vector2.Zero, new Vector2(0, 4));
            Assert.Same(goal, rayCaster.Fixture.GetBody());
            Assert.Equal(0.75f, rayCaster.Fraction, 4);

            // The downward ray meets nothing, and the earlier hit must not survive: Fixture goes
            // back to null and Fraction to 0.
            rayCaster.RayCast(start, Vector2.Zero, new Vector2(0, -4));
            Assert.Null(rayCaster.Fixture);
            Assert.Equal(0f, rayCaster.Fraction);
        }

        #endregion

        #region Utils

        [Fact]
        public void AnimateBodyPositionSetsAVelocityOfTheGapTimesTheFactor()
        {
            Body body = CreateCircle(BodyType.Dynamic, new Vector2(1, 1), 0.1f, false);

            // The gap is (3, 0.5) - (1, 1) = (2, -0.5), and times 10 it gives (20, -5); the
            // position is expected to stay where it was.
            Utils.AnimateBodyPosition(body, new Vector2(3, 0.5f), 10f);

            Assert.Equal(new Vector2(20, -5), body.GetLinearVelocity());
            Assert.Equal(new Vector2(1, 1), body.GetPosition());
        }

        [Fact]
        public void StopPointAndDistanceInTimeProjectAlongTheVelocity()
        {
            Body body = CreateCircle(BodyType.Dynamic, new Vector2(1, 2), 0.1f, false);
            body.SetLinearVelocity(new Vector2(2, -1));

            // Both expected points lie on position + velocity * t. The stop point is at t = 3.7,
            // from (8.4 - 1) / 2 and (-1.7 - 2) / -1, and the distance in 0.5 is at (1, 2) + (1,
            // -0.5) = (2, 1.5).
            Vector2 stopPoint = Utils.GetBodyStopPoint(body);
            Assert.Equal(8.4f, stopPoint.X, 4);
            Assert.Equal(-1.7f, stopPoint.Y, 4);
            Assert.Equal(new Vector2(2, 1.5f), Utils.GetDistanceInTime(body, 0.5f));
        }

        [Fact]
        public void TravelTimeIsTheDistanceOverTheSpeed()
        {
            // (1, 1) to (1, 8) is 7 units, and 7 / 10 = 0.7.
            Assert.Equal(0.7f, Utils.GetTravelTime(new Vector2(1, 1), new Vector2(1, 8), 10f), 4);
        }

        [Fact]
        public void GetPointAlongLineRunsFromPoint2ToPoint1()
        {
            Vector2 pt1 = new Vector2(4, 8);
            Vector2 pt2 = new Vector2(0, 2);

            // The amount runs from pt2 toward pt1: 0.25 gives (0, 2) + (4, 6) * 0.25 = (1, 3.5).
            Assert.Equal(pt2, Utils.GetPointAlongLine(pt1, pt2, 0f));
            Assert.Equal(pt1, Utils.GetPointAlongLine(pt1, pt2, 1f));
            Assert.Equal(new Vector2(1, 3.5f), Utils.GetPointAlongLine(pt1, pt2, 0.25f));
        }

        #endregion
    }
}
