/*
 * Checks the conversions between screen pixels and physics units at 200 pixels per unit, in both
 * directions, for arrays changed in place and for single points. Also checks ReverseVectors on
 * arrays of both odd and even length.
 */
using System.Windows;
using Microsoft.Xna.Framework;
using Xunit;

namespace BRARARIO.Games.AirHockey.Tests
{
    public class TableVectorsTests
    {
        [Fact]
        public void PixelsBecomePhysicsUnitsAt200PerUnit()
        {
            Vector2[] polygon = { new Vector2(470, 797), new Vector2(100, 50) };
            // 470 / 200 = 2.35 and 797 / 200 = 3.985; the array itself is changed, so the test
            // asserts on the same variable.
            TableVectors.ConvertPixelToPhysicsCoords(polygon);
            Assert.Equal(new[] { new Vector2(2.35f, 3.985f), new Vector2(0.5f, 0.25f) }, polygon);

            Vector2[][] polygons = { new[] { new Vector2(200, 400) }, new[] { new Vector2(40, 0), new Vector2(0, 60) } };
            // The jagged overload converts every inner array, whatever its length.
            TableVectors.ConvertPixelToPhysicsCoords(polygons);
            Assert.Equal(new Vector2(1, 2), polygons[0][0]);
            Assert.Equal(new Vector2(0.2f, 0), polygons[1][0]);
            Assert.Equal(new Vector2(0, 0.3f), polygons[1][1]);

            // The single-value overloads take two numbers, a Point or, with the V suffix, a
            // Vector2, and return a new Vector2.
            Assert.Equal(new Vector2(0.5f, 0.25f), TableVectors.ConvertPixelToPhysicsCoords(100, 50));
            Assert.Equal(new Vector2(1.2f, 2), TableVectors.ConvertPixelToPhysicsCoords(new Point(240, 400)));
            Assert.Equal(new Vector2(1.2f, 2), TableVectors.ConvertPixelToPhysicsCoordsV(new Vector2(240, 400)));
        }

        [Fact]
        public void PhysicsUnitsBecomePixelsAt200PerUnit()
        {
            Vector2[] polygon = { new Vector2(2.25f, 3.75f), new Vector2(0.5f, 0.25f) };
            TableVectors.ConvertPhysicsToPixelCoords(polygon);
            Assert.Equal(new[] { new Vector2(450, 750), new Vector2(100, 50) }, polygon);

            // Pt returns a WPF Point and V a Vector2, both from 1.25 * 200 = 250 and 2 * 200 =
            // 400.
            Assert.Equal(new Point(250, 400), TableVectors.ConvertPhysicsToPixelCoordsPt(new Vector2(1.25f, 2)));
            Assert.Equal(new Vector2(250, 400), TableVectors.ConvertPhysicsToPixelCoordsV(new Vector2(1.25f, 2)));
        }

        [Fact]
        public void ReverseVectorsFlipsOddAndEvenLengthsInPlace()
        {
            Vector2[] odd = { new Vector2(1, 0), new Vector2(2, 0), new Vector2(3, 0) };
            // With three elements the outer pair swaps and the middle one must stay put.
            TableVectors.ReverseVectors(ref odd);
            Assert.Equal(new[] { new Vector2(3, 0), new Vector2(2, 0), new Vector2(1, 0) }, odd);

            Vector2[] even = { new Vector2(1, 0), new Vector2(2, 0), new Vector2(3, 0), new Vector2(4, 0) };
            // With four elements both pairs swap, and neither pair is swapped twice.
            TableVectors.ReverseVectors(ref even);
            Assert.Equal(new[] { new Vector2(4, 0), new Vector2(3, 0), new Vector2(2, 0), new Vector2(1, 0) }, even);
        }
    }
}
