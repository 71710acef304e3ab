/*
 * Builds, in pixel coordinates, the outline pieces of an air-hockey table and scales points
 * between pixels and physics units at 200 pixels per unit. The pieces are the four curved corners,
 * the two long sides, and a sensor rectangle beyond each short end. Each region has an aggregate
 * method that calls its numbered piece methods in order and packs the returned arrays into a
 * jagged array, one inner array per piece. Corners are cut into thin triangles that all start at
 * the table corner and share an edge with the next one, and a few pieces are reversed with
 * ReverseVectors after being listed so their points turn the same way as their neighbours. No
 * state is kept, and every call builds new arrays, so a caller can scale a result in place with
 * the array overloads without affecting later calls.
 */
namespace BRARARIO.Games.AirHockey
{
    /// <summary>
    /// Has only constants and static methods, so it is used without an instance, and there is no
    /// mutable state for callers to share.
    /// </summary>
    public class TableVectors
    {
        #region Private Constants
        /// <summary>
        /// UpperLeftOffsetY, LeftSideOffsetY, UpperRightOffsetY and RightSideOffsetY are added to
        /// the y of vertices on the top edge y = 0 or the side end y = 725. At their value 0 those
        /// points sit exactly on those lines. Changing one moves just those vertices, not the rest
        /// of the piece, so a neighbouring piece's matching point must be moved by hand.
        /// </summary>
        private const float UpperLeftOffsetX = 10;
        private const float UpperLeftOffsetY = 0;
        private const float LeftSideOffsetX = 10;
        private const float LeftSideOffsetY = 0;
        private const float LowerLeftOffsetX = 10;
        private const float LowerLeftOffsetY = -3;
        private const float UpperRightOffsetX = -10;
        private const float UpperRightOffsetY = 0;
        private const float RightSideOffsetX = -10;
        private const float RightSideOffsetY = 0;
        private const float LowerRightOffsetX = -10;
        private const float LowerRightOffsetY = -3;
        private const float GoalUpperOffsetX = 0;
        private const float GoalUpperOffsetY = 0;
        private const float GoalLowerOffsetX = 0;
        private const float GoalLowerOffsetY = 0;
        #endregion Private Constants

        #region Static "Utility" Methods

        /// <summary>
        /// Scales every point of the array in place by 1/200, turning pixel coordinates into
        /// physics units, so (470, 797) becomes (2.35, 3.985). An empty array is left as it is, and
        /// a null array throws when Length is read.
        /// </summary>
        public static void ConvertPixelToPhysicsCoords(Microsoft.Xna.Framework.Vector2[] vectors)
        {
            for (int i = 0; i < vectors.Length; i++)
            {
                // Vector2 is a struct, so the scaled copy must be stored back into the element for
                // the caller's array to change.
                vectors[i] = new Microsoft.Xna.Framework.Vector2(vectors[i].X / 200, vectors[i].Y / 200);
            }
        }
        /// <summary>
        /// Runs the single-array overload on each inner array. The pieces the caller holds change
        /// in place while the outer array keeps the same references. A null inner array makes the
        /// inner call throw on Length.
        /// </summary>
        public static void ConvertPixelToPhysicsCoords(Microsoft.Xna.Framework.Vector2[][] vectors)
        {
            for (int i = 0; i < vectors.Length; i++)
            {
                TableVectors.ConvertPixelToPhysicsCoords(vectors[i]);
            }
        }

        /// <summary>
        /// Inverse of the array overload above: multiplies each point by 200 in place, so (2.35,
        /// 3.985) becomes (470, 797) again. Like that overload, it writes into the caller's array
        /// and returns nothing.
        /// </summary>
        public static void ConvertPhysicsToPixelCoords(Microsoft.Xna.Framework.Vector2[] vectors)
        {
            for (int i = 0; i < vectors.Length; i++)
            {
                vectors[i] = new Microsoft.Xna.Framework.Vector2(vectors[i].X * 200, vectors[i].Y * 200);
            }
        }
        /// <summary>
        /// Returns a new vector and changes nothing else, so pixel (100, 50) maps to (0.5, 0.25).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 ConvertPixelToPhysicsCoords(float x, float y)
        {
            return new Microsoft.Xna.Framework.Vector2(x / 200, y / 200);
        }
        /// <summary>
        /// Point stores doubles, so each coordinate is narrowed to float before the division, which
        /// can drop precision for very large or finely fractional values.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 ConvertPixelToPhysicsCoords(System.Windows.Point pt)
        {
            return new Microsoft.Xna.Framework.Vector2((float)pt.X / 200, (float)pt.Y / 200);
        }

        /// <summary>
        /// The float products are widened to double for Point, so physics (0.5, 0.25) gives the
        /// pixel point (100, 50).
        /// </summary>
        public static System.Windows.Point ConvertPhysicsToPixelCoordsPt(Microsoft.Xna.Framework.Vector2 position)
        {
            return new System.Windows.Point(position.X * 200, position.Y * 200);
        }
        /// <summary>
        /// Same scaling as the Pt version but keeps the result a Vector2. The argument arrives as a
        /// struct copy, so the caller's value is untouched.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 ConvertPhysicsToPixelCoordsV(Microsoft.Xna.Framework.Vector2 position)
        {
            return new Microsoft.Xna.Framework.Vector2(position.X * 200, position.Y * 200);
        }
        /// <summary>
        /// Per-vector counterpart of the array overload of ConvertPixelToPhysicsCoords: it returns
        /// the scaled copy instead of writing into an array, so (40, 60) gives (0.2, 0.3).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 ConvertPixelToPhysicsCoordsV(Microsoft.Xna.Framework.Vector2 position)
        {
            return new Microsoft.Xna.Framework.Vector2(position.X / 200, position.Y / 200);
        }

        /// <summary>
        /// Reverses the order of the points in place by swapping from both ends toward the middle,
        /// and the array reference itself is never replaced. The piece methods call it only after
        /// every element is filled in.
        /// </summary>
        public static void ReverseVectors(ref Microsoft.Xna.Framework.Vector2[] vectors)
        {
            int count = vectors.Length;
            // Only count / 2 swaps are made. For 7 points that is 3 (0 with 6, 1 with 5, 2 with
            // 4), and index 3 stays put; with 0 or 1 points the loop does nothing.
            for (int i = 0; i < count / 2; i++)
            {
                Microsoft.Xna.Framework.Vector2 temp = vectors[i];
                vectors[i] = vectors[count - 1 - i];
                vectors[count - 1 - i] = temp;
            }
        }
        #endregion Static "Utility" Methods

        #region Static Table Vertices Methods 

        /// <summary>
        /// Collects the 16 upper-left pieces, piece n in slot n − 1: piece 1 runs down the wall, 2
        /// to 15 are triangles round the curve, and 16 runs along the top. The outer size must
        /// match the number of assignments, since an unassigned slot would stay null and break the
        /// jagged conversion.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateUpperLeftVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[16][];
            vectors[0] = TableVectors.CreateUpperLeftVertices1();
            vectors[1] = TableVectors.CreateUpperLeftVertices2();
            vectors[2] = TableVectors.CreateUpperLeftVertices3();
            vectors[3] = TableVectors.CreateUpperLeftVertices4();
            vectors[4] = TableVectors.CreateUpperLeftVertices5();
            vectors[5] = TableVectors.CreateUpperLeftVertices6();
            vectors[6] = TableVectors.CreateUpperLeftVertices7();
            vectors[7] = TableVectors.CreateUpperLeftVertices8();
            vectors[8] = TableVectors.CreateUpperLeftVertices9();
            vectors[9] = TableVectors.CreateUpperLeftVertices10();
            vectors[10] = TableVectors.CreateUpperLeftVertices11();
            vectors[11] = TableVectors.CreateUpperLeftVertices12();
            vectors[12] = TableVectors.CreateUpperLeftVertices13();
            vectors[13] = TableVectors.CreateUpperLeftVertices14();
            vectors[14] = TableVectors.CreateUpperLeftVertices15();
            vectors[15] = TableVectors.CreateUpperLeftVertices16();
            return vectors; 
        }
        /// <summary>
        /// Quadrilateral from the corner (10, 0) down the outer wall to y = 60 and across to x =
        /// 30.25. Its edge from (10, 0) to (30.25, 42.625) is the first edge shared with the
        /// triangles that follow, and its bottom edge at y = 60 lines up with the top of the left
        /// side piece.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

           // Every upper-left piece starts at this point, the fixed corner that all the triangles
           // turn around.
           verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
           // (30.25, 42.625) is where the curved inner edge begins, and piece 2 reuses it as its
           // verts[2].
           verts[1] = new Microsoft.Xna.Framework.Vector2(30.25f, 42.625f);       
           verts[2] = new Microsoft.Xna.Framework.Vector2(30.25f, 60);
           verts[3] = new Microsoft.Xna.Framework.Vector2(10, 60);
            return verts;
        }
        /// <summary>
        /// Triangle of the corner, the next curve point (31.8, 40.325) and the previous one (30.25,
        /// 42.625). Each later triangle repeats this: verts[2] equals the verts[1] of the piece
        /// before, so neighbours share the edge from the corner and leave no gap. In this order the
        /// shoelace sum (x0·y1 − x1·y0 summed round the loop) is about +113, the same sign as piece
        /// 1's +1,567.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices2()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0]= new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
           verts[1]= new Microsoft.Xna.Framework.Vector2(31.8f, 40.325f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(30.25f, 42.625f);
            return verts;
        }
        /// <summary>
        /// Moves the curve by (+0.95, −1.95) from (31.8, 40.325) to (32.75, 38.375). Moving either
        /// point means changing the same point in the neighbouring triangle.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices3()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(32.75f, 38.375f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(31.8f, 40.325f);
            return verts;
        }
        /// <summary>
        /// Next curve point (33.75, 36.375). In physics units this triangle is (0.05, 0), (0.16875,
        /// 0.181875) and (0.16375, 0.191875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices4()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(33.75f, 36.375f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(32.75f, 38.375f);
            return verts;
        }
        /// <summary>
        /// Curve point (34.625, 35), a step of (+0.875, −1.375). Steps stay around one or two
        /// pixels, so each triangle is a long thin sliver reaching back to (10, 0).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices5()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(34.625f, 35);
            verts[2] = new Microsoft.Xna.Framework.Vector2(33.75f, 36.375f);
            return verts;
        }
        /// <summary>
        /// Curve point (35.55, 33.425), a step of (+0.925, −1.575) from piece 5's point.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices6()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(35.55f, 33.425f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(34.625f, 35);
            return verts;
        }
        /// <summary>
        /// Curve point (36.675, 32.05), a step of (+1.125, −1.375). Its verts[2] must stay equal to
        /// piece 6's verts[1].
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices7()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(36.675f, 32.05f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(35.55f, 33.425f);
            return verts;
        }
        /// <summary>
        /// Curve point (38.425, 30.35), a step of (+1.75, −1.7). This is the first upper-left step
        /// where x moves more than y.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices8()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(38.425f, 30.35f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(36.675f, 32.05f);
            return verts;
        }
        /// <summary>
        /// Curve point (39.6, 29.05), a step of (+1.175, −1.3), where y briefly moves more than x
        /// again.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices9()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(39.6f, 29.05f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(38.425f, 30.35f);
            return verts;
        }
        /// <summary>
        /// Curve point (41.05, 28.05), a step of (+1.45, −1.0). From here the y steps shrink piece
        /// by piece (−0.925, −0.875, −0.7, −0.5, −0.3) as the curve flattens toward the line y =
        /// 24.75.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices10()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(41.05f, 28.05f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(39.6f, 29.05f);
            return verts;
        }
        /// <summary>
        /// Curve point (43, 27.125), a step of (+1.95, −0.925).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices11()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(43, 27.125f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(41.05f, 28.05f);
            return verts;
        }
        /// <summary>
        /// Curve point (44.875, 26.25), a step of (+1.875, −0.875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices12()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(44.875f, 26.25f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(43, 27.125f);
            return verts;
        }
        /// <summary>
        /// Curve point (46.625, 25.55), a step of (+1.75, −0.7).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices13()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(46.625f, 25.55f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(44.875f, 26.25f);
            return verts;
        }
        /// <summary>
        /// Curve point (48.375, 25.05), a step of (+1.75, −0.5).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices14()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(48.375f, 25.05f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(46.625f, 25.55f);
            return verts;
        }
        /// <summary>
        /// Last triangle, ending at (50, 24.75), the point where piece 16 starts its straight run
        /// along y = 24.75.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices15()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(50, 24.75f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(48.375f, 25.05f);
            return verts;
        }
        /// <summary>
        /// Strip along the top: from (50, 24.75) right to (179.125, 24.75), round through (180.125,
        /// 23.25) and (180.5, 21.625), and up to (180.525, 0). Listed this way its shoelace sum is
        /// about −7,450, the opposite sign from pieces 1 to 15. ReverseVectors turns that into
        /// +7,450, so this piece turns the same way as the others.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperLeftVertices16()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[6];
            
            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 0 + UpperLeftOffsetY);
            verts[1] = new Microsoft.Xna.Framework.Vector2(50, 24.75f);       
            verts[2] = new Microsoft.Xna.Framework.Vector2(179.125f, 24.75f);
            verts[3] = new Microsoft.Xna.Framework.Vector2(180.125f, 23.25f);
            verts[4] = new Microsoft.Xna.Framework.Vector2(180.5f, 21.625f);
            // The upper-left outline ends here at x = 180.525 on y = 0. The LHS sensor begins 10
            // pixels to the left of this, at x = 170.525.
            verts[5] = new Microsoft.Xna.Framework.Vector2(180.525f, 0 + UpperLeftOffsetY);
            // Must run after all six points are set, because reversing first would shuffle default
            // (0, 0) entries and the later writes would land in the listed order again.
            ReverseVectors(ref verts);
            return verts;
        }
        /// <summary>
        /// Wraps the single left-side piece in a one-slot jagged array, giving it the same shape as
        /// the corner results so it goes through the same jagged conversion.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateLeftSideVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[1][];
            vectors[0] = TableVectors.CreateLeftSideVertices1() ;
            return vectors;
        }
        /// <summary>
        /// Rectangle x 10 to 30.25, y 60 to 725, which is 20.25 by 665 pixels or 0.10125 by 3.325
        /// physics units. Its top edge meets the bottom of upper-left piece 1 at y = 60, and its
        /// shoelace sum is positive like the corner pieces.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLeftSideVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];
 
            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 60);
            verts[1] = new Microsoft.Xna.Framework.Vector2(30.25f, 60);
            // LeftSideOffsetY shifts only the two far corners, so it changes the rectangle's
            // height and leaves the y = 60 edge where it is.
            verts[2] = new Microsoft.Xna.Framework.Vector2(30.25f, 725 + LeftSideOffsetY);
            verts[3] = new Microsoft.Xna.Framework.Vector2(10, 725 + LeftSideOffsetY);

            return verts;
        }
        /// <summary>
        /// Collects the 16 lower-left pieces in slots 0 to 15: piece 1 runs along the bottom, 2 to
        /// 15 are triangles round the curve, and 16 climbs the wall.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateLowerLeftVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[16][];
            vectors[0] = TableVectors.CreateLowerLeftVertices1();
            vectors[1] = TableVectors.CreateLowerLeftVertices2();
            vectors[2] = TableVectors.CreateLowerLeftVertices3();
            vectors[3] = TableVectors.CreateLowerLeftVertices4();
            vectors[4] = TableVectors.CreateLowerLeftVertices5();
            vectors[5] = TableVectors.CreateLowerLeftVertices6();
            vectors[6] = TableVectors.CreateLowerLeftVertices7();
            vectors[7] = TableVectors.CreateLowerLeftVertices8();
            vectors[8] = TableVectors.CreateLowerLeftVertices9();
            vectors[9] = TableVectors.CreateLowerLeftVertices10();
            vectors[10] = TableVectors.CreateLowerLeftVertices11();
            vectors[11] = TableVectors.CreateLowerLeftVertices12();
            vectors[12] = TableVectors.CreateLowerLeftVertices13();
            vectors[13] = TableVectors.CreateLowerLeftVertices14();
            vectors[14] = TableVectors.CreateLowerLeftVertices15();
            vectors[15] = TableVectors.CreateLowerLeftVertices16();
            return vectors;
        }
        /// <summary>
        /// Bottom strip from the corner (10, 797) right to x = 181.25, up to y = 772.575, and round
        /// to (47.677, 771.125), where the curve begins. As listed its shoelace sum is about
        /// −7,880, so it is reversed the same way as upper-left piece 16.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[6];

            // (10, 797) is the corner that every lower-left triangle starts from.
            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(181.25f, 797);
            verts[2] = new Microsoft.Xna.Framework.Vector2(181.25f, +772.575f);
            verts[3] = new Microsoft.Xna.Framework.Vector2(179.877f, +771.475f);
            verts[4] = new Microsoft.Xna.Framework.Vector2(178.302f, +771.125f);
            verts[5] = new Microsoft.Xna.Framework.Vector2(47.677f, +771.125f);
            // Reverses only after filling, as upper-left piece 16 does. Afterwards the corner sits
            // at index 5 and (47.677, 771.125) at index 0.
            ReverseVectors(ref verts);
            return verts;
        }
        /// <summary>
        /// Triangle of the corner, the next curve point (46.25, 770.825) and (47.677, 771.125) from
        /// piece 1. Along this curve both x and y fall toward the wall. The shoelace sum is about
        /// +48, positive like the other triangles.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices2()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(46.25f, +770.825f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(47.677f, +771.125f);
            return verts;
        }
        /// <summary>
        /// Curve point (44.875, 770.5), a step of (−1.375, −0.325). Its verts[2] is piece 2's
        /// verts[1].
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices3()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0]= new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1]= new Microsoft.Xna.Framework.Vector2(44.875f, +770.5f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(46.25f, +770.825f);
            return verts;
        }
        /// <summary>
        /// Curve point (43.25, 769.75), a step of (−1.625, −0.75). The unsigned 770.5 in verts[2]
        /// is the same value as the +770.5 written in piece 3.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices4()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0]= new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1]= new Microsoft.Xna.Framework.Vector2(43.25f, +769.75f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(44.875f, 770.5f);
            return verts;
        }
        /// <summary>
        /// Curve point (41.5, 768.875), a step of (−1.75, −0.875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices5()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(41.5f, 768.875f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(43.25f, 769.75f);
            return verts;
        }
        /// <summary>
        /// Curve point (39.75, 767.75), a step of (−1.75, −1.125).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices6()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(39.75f, 767.75f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(41.5f, 768.875f);
            return verts;
        }
        /// <summary>
        /// Curve point (38.375, 766.75), a step of (−1.375, −1.0). Up to here x falls faster than y
        /// on every step.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices7()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(38.375f, 766.75f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(39.75f, 767.75f);
            return verts;
        }
        /// <summary>
        /// Curve point (37.125, 765.5). The step here and in piece 9 is (−1.25, −1.25), and after
        /// these two, y falls faster than x.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices8()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(37.125f, 765.5f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(38.375f, 766.75f);
            return verts;
        }
        /// <summary>
        /// Curve point (35.875, 764.25), the second equal step of (−1.25, −1.25).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices9()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(35.875f, 764.25f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(37.125f, 765.5f);
            return verts;
        }
        /// <summary>
        /// Curve point (34.7, 762.675), a step of (−1.175, −1.575).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices10()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(34.7f, 762.675f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(35.875f, 764.25f);
            return verts;
        }
        /// <summary>
        /// Curve point (33.7, 761.05), a step of (−1.0, −1.625).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices11()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(33.7f, 761.05f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(34.7f, 762.675f);
            return verts;
        }
        /// <summary>
        /// Curve point (32.625, 759.375), a step of (−1.075, −1.675).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices12()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(32.625f, 759.375f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(33.7f, 761.05f);
            return verts;
        }
        /// <summary>
        /// Curve point (31.625, 757.375), a step of (−1.0, −2.0).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices13()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(31.625f, 757.375f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(32.625f, 759.375f);
            return verts;
        }
        /// <summary>
        /// Curve point (30.65, 754.875), a step of (−0.975, −2.5), the largest y step on this
        /// curve.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices14()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(30.65f, 754.875f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(31.625f, 757.375f);
            return verts;
        }
        /// <summary>
        /// Last triangle, ending at (30.25, 752.625) on the inner wall line x = 30.25, which piece
        /// 16 closes against.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices15()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(30.25f, 752.625f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(30.65f, 754.875f);
            return verts;
        }
        /// <summary>
        /// Wall quadrilateral from the corner up to y = 722 and across to (30.25, 722). It closes
        /// at the curve's last point (30.25, 752.625) from piece 15.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerLeftVertices16()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];
            
            verts[0] = new Microsoft.Xna.Framework.Vector2(10, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(10, 722);
            verts[2] = new Microsoft.Xna.Framework.Vector2(30.25f, 722);
            verts[3] = new Microsoft.Xna.Framework.Vector2(30.25f, 752.625f);
            return verts;
        }
        
        /// <summary>
        /// Collects the 18 upper-right pieces in slots 0 to 17: piece 1 runs along the top, 2 to 17
        /// are triangles turning around (470, 0), and 18 goes down the wall.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateUpperRightVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[18][];
            vectors[0] = TableVectors.CreateUpperRightVertices1();
            vectors[1] = TableVectors.CreateUpperRightVertices2();
            vectors[2] = TableVectors.CreateUpperRightVertices3();
            vectors[3] = TableVectors.CreateUpperRightVertices4();
            vectors[4] = TableVectors.CreateUpperRightVertices5();
            vectors[5] = TableVectors.CreateUpperRightVertices6();
            vectors[6] = TableVectors.CreateUpperRightVertices7();
            vectors[7] = TableVectors.CreateUpperRightVertices8();
            vectors[8] = TableVectors.CreateUpperRightVertices9();
            vectors[9] = TableVectors.CreateUpperRightVertices10();
            vectors[10] = TableVectors.CreateUpperRightVertices11();
            vectors[11] = TableVectors.CreateUpperRightVertices12();
            vectors[12] = TableVectors.CreateUpperRightVertices13();
            vectors[13] = TableVectors.CreateUpperRightVertices14();
            vectors[14] = TableVectors.CreateUpperRightVertices15();
            vectors[15] = TableVectors.CreateUpperRightVertices16();
            vectors[16] = TableVectors.CreateUpperRightVertices17();
            vectors[17] = TableVectors.CreateUpperRightVertices18();
            return vectors;
        }
        /// <summary>
        /// The seven points are written from index 6 down to 0 and then reversed, so the final
        /// order is the order the lines read: verts[0] = (470, 0) through verts[6] = (299.2, 0).
        /// The strip runs from the corner to (429.565, 24.0475), along y ≈ 24 to x = 301.815, and
        /// round to (299.2, 0). Its shoelace sum is about +7,220.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[7];

           verts[6] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[5] = new Microsoft.Xna.Framework.Vector2(429.565f, 24.0475f);
           verts[4] = new Microsoft.Xna.Framework.Vector2(301.815f, 23.9225f);
           verts[3] = new Microsoft.Xna.Framework.Vector2(300.5f, 23.5f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(299.8f, 23.1f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(299.2f, 22.1725f);
           verts[0] = new Microsoft.Xna.Framework.Vector2(299.2f, 0);
            // Must stay after the writes. Without it (299.2, 0) would come first and the points
            // would turn the opposite way.
            ReverseVectors(ref verts);
 
            return verts;
        }
        /// <summary>
        /// The array index, not the line order, sets the vertex order. After these writes verts[1]
        /// = (431.065, 24.2725) is the new curve point and verts[2] = (429.565, 24.0475) is the
        /// point shared with piece 1, which gives a shoelace sum of about +45.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices2()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0]= new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(429.565f, 24.0475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(431.065f, 24.2725f);
            return verts;
        }
        /// <summary>
        /// Curve point (432.515, 24.6475), a step of (+1.45, +0.375). On this curve x and y both
        /// rise as it bends from the top line toward the right wall.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices3()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(431.065f, 24.2725f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(432.515f, 24.6475f);
            return verts;
        }
        /// <summary>
        /// Curve point (434.065, 25.1725), a step of (+1.55, +0.525).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices4()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(432.515f, 24.6475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(434.065f, 25.1725f);
            return verts;
        }
        /// <summary>
        /// Curve point (435.565, 25.74), a step of (+1.5, +0.5675).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices5()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(434.065f, 25.1725f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(435.565f, 25.74f);
            return verts;
        }
        /// <summary>
        /// Curve point (437.015, 26.4225), a step of (+1.45, +0.6825).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices6()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(435.565f, 25.74f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(437.015f, 26.4225f);
            return verts;
        }
        /// <summary>
        /// Curve point (438.14, 26.97), a step of (+1.125, +0.5475).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices7()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(437.015f, 26.4225f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(438.14f, 26.97f);
            return verts;
        }
        /// <summary>
        /// Curve point (439.19, 27.7725), a step of (+1.05, +0.8025).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices8()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(438.14f, 26.97f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(439.19f, 27.7725f);
            return verts;
        }
        /// <summary>
        /// Curve point (440.565, 28.6475), a step of (+1.375, +0.875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices9()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(439.19f, 27.7725f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(440.565f, 28.6475f);
            return verts;
        }
        /// <summary>
        /// Curve point (442.065, 29.97), a step of (+1.5, +1.3225).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices10()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0]= new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(440.565f, 28.6475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(442.065f, 29.97f);
            return verts;
        }
        /// <summary>
        /// Curve point (443.69, 31.5475), a step of (+1.625, +1.5775), the last step where x moves
        /// more than y.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices11()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(442.065f, 29.97f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(443.69f, 31.5475f);
            return verts;
        }
        /// <summary>
        /// Curve point (445.14, 33.34), a step of (+1.45, +1.7925). From here y moves more than x
        /// as the curve turns down the wall.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices12()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(443.69f, 31.5475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(445.14f, 33.34f);
            return verts;
        }
        /// <summary>
        /// Curve point (446.465, 35.1475), a step of (+1.325, +1.8075).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices13()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(445.14f, 33.34f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(446.465f, 35.1475f);
            return verts;
        }
        /// <summary>
        /// Curve point (447.39, 37.0475), a step of (+0.925, +1.9).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices14()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(446.465f, 35.1475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(447.39f, 37.0475f);
            return verts;
        }
        /// <summary>
        /// Curve point (447.89, 38.5475), a step of (+0.5, +1.5).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices15()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(447.39f, 37.0475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(447.89f, 38.5475f);
            return verts;
        }
        /// <summary>
        /// Curve point (448.565, 40.4225), a step of (+0.675, +1.875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices16()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(447.89f, 38.5475f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(448.565f, 40.4225f);
            return verts;
        }
        /// <summary>
        /// Last triangle, reaching (450, 41.7975) on the inner wall line x = 450, which piece 18
        /// uses as its closing point.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices17()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(448.565f, 40.4225f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(450, 41.7975f);
            return verts;
        }
        /// <summary>
        /// Wall quadrilateral from the corner down to (470, 60), across to (450, 60), and up to the
        /// curve end (450, 41.7975). Its y = 60 edge meets the top of right side piece 1.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateUpperRightVertices18()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

            verts[0]= new Microsoft.Xna.Framework.Vector2(470, 0 + UpperRightOffsetY);       
            verts[1] =  new Microsoft.Xna.Framework.Vector2(470, 60);
            verts[2] =  new Microsoft.Xna.Framework.Vector2(450, 60);
            verts[3]= new Microsoft.Xna.Framework.Vector2(450, 41.7975f);
            return verts;
        }
        /// <summary>
        /// Three pieces stacked down the right wall, spanning y 60 to 244.4, 245.018 to 555.75, and
        /// 555.75 to 725.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateRightSideVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[3][];
            vectors[0] = TableVectors.CreateRightSideVertices1() ;
            vectors[1] = TableVectors.CreateRightSideVertices2();
            vectors[2] = TableVectors.CreateRightSideVertices3();
            return vectors;
        }
        /// <summary>
        /// Rectangle x 450 to 470, y 60 to 244.4. It starts from a different corner than the left
        /// side, but its points turn the same way (positive shoelace sum).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateRightSideVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];
 
            verts[0] = new Microsoft.Xna.Framework.Vector2(470, 244.4f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(450, 244.4f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(450, 60);
           verts[3] = new Microsoft.Xna.Framework.Vector2(470, 60);

            return verts;
        }
        /// <summary>
        /// Eight-point piece reaching from x = 470 in to x = 418.5, which makes it 51.5 wide
        /// against 20 for the pieces above and below it. Its inner corners are bevelled: (420.175,
        /// 245.018), (419.125, 246.093), (418.5, 247.968) at the low-y end and (418.5, 553.25),
        /// (418.9, 554.5), (419.375, 555.75) at the high-y end.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateRightSideVertices2()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[8];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 555.75f);
           verts[1] = new Microsoft.Xna.Framework.Vector2(419.375f, 555.75f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(418.9f, 554.5f);
           verts[3] = new Microsoft.Xna.Framework.Vector2(418.5f, 553.25f);
           verts[4] = new Microsoft.Xna.Framework.Vector2(418.5f, 247.968f);
           verts[5] = new Microsoft.Xna.Framework.Vector2(419.125f, 246.093f);
           verts[6] = new Microsoft.Xna.Framework.Vector2(420.175f, 245.018f);
            verts[7] = new Microsoft.Xna.Framework.Vector2(470, 245.018f);
            return verts;
        }
        /// <summary>
        /// Rectangle x 450 to 470 from y = 555.75, the line it shares with piece 2, to 725 +
        /// RightSideOffsetY.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateRightSideVertices3()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 725 + RightSideOffsetY);
           verts[1] = new Microsoft.Xna.Framework.Vector2(450, 725 + RightSideOffsetY);
           verts[2] = new Microsoft.Xna.Framework.Vector2(450, 555.75f);
           verts[3] = new Microsoft.Xna.Framework.Vector2(470, 555.75f);
            return verts;

        }
        /// <summary>
        /// Collects the 17 lower-right pieces in slots 0 to 16: piece 1 is on the wall, 2 to 16 are
        /// triangles turning around (470, 797), and 17 runs along the bottom.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateLowerRightVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[17][];
            vectors[0] = TableVectors.CreateLowerRightVertices1();
            vectors[1] = TableVectors.CreateLowerRightVertices2();
            vectors[2] = TableVectors.CreateLowerRightVertices3();
            vectors[3] = TableVectors.CreateLowerRightVertices4();
            vectors[4] = TableVectors.CreateLowerRightVertices5();
            vectors[5] = TableVectors.CreateLowerRightVertices6();
            vectors[6] = TableVectors.CreateLowerRightVertices7();
            vectors[7] = TableVectors.CreateLowerRightVertices8();
            vectors[8] = TableVectors.CreateLowerRightVertices9();
            vectors[9] = TableVectors.CreateLowerRightVertices10();
            vectors[10] = TableVectors.CreateLowerRightVertices11();
            vectors[11] = TableVectors.CreateLowerRightVertices12();
            vectors[12] = TableVectors.CreateLowerRightVertices13();
            vectors[13] = TableVectors.CreateLowerRightVertices14();
            vectors[14] = TableVectors.CreateLowerRightVertices15();
            vectors[15] = TableVectors.CreateLowerRightVertices16();
            vectors[16] = TableVectors.CreateLowerRightVertices17();
            return vectors;
        }
        /// <summary>
        /// Wall piece from y = 722 down to the corner. Its edge from (470, 797) to (450, 751.793)
        /// starts the lower-right curve, and piece 2 reuses (450, 751.793).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

           verts[0]= new Microsoft.Xna.Framework.Vector2(470, 722);
           verts[1]= new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[2]= new Microsoft.Xna.Framework.Vector2(450, 751.793f);
            verts[3] = new Microsoft.Xna.Framework.Vector2(450, 722);
            return verts;
        }
        /// <summary>
        /// Triangle of the corner, the next curve point (449.572, 753.418) and (450, 751.793) from
        /// piece 1. Along this curve x falls and y rises, and the shoelace sum is about +52.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices2()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0]= new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(449.572f, 753.418f);
            verts[2] = new Microsoft.Xna.Framework.Vector2(450, 751.793f);
            return verts;
        }
        /// <summary>
        /// Curve point (449.072, 755.168), a step of (−0.5, +1.75).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices3()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(449.072f, 755.168f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(449.572f, 753.418f);
            return verts;
        }
        /// <summary>
        /// Curve point (448.372, 756.668), a step of (−0.7, +1.5).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices4()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(448.372f, 756.668f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(449.072f, 755.168f);
            return verts;
        }
        /// <summary>
        /// Curve point (447.747, 758.418), a step of (−0.625, +1.75).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices5()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(447.747f, 758.418f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(448.372f, 756.668f);
            return verts;
        }
        /// <summary>
        /// Curve point (446.997, 759.793), a step of (−0.75, +1.375).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices6()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(446.997f, 759.793f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(447.747f, 758.418f);
            return verts;
        }
        /// <summary>
        /// Curve point (446.122, 761.418), a step of (−0.875, +1.625).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices7()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(446.122f, 761.418f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(446.997f, 759.793f);
            return verts;
        }
        /// <summary>
        /// Curve point (445.122, 762.668), a step of (−1.0, +1.25).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices8()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(445.122f, 762.668f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(446.122f, 761.418f);
            return verts;
        }
        /// <summary>
        /// Curve point (443.997, 764.168), a step of (−1.125, +1.5).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices9()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(443.997f, 764.168f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(445.122f, 762.668f);
            return verts;
        }
        /// <summary>
        /// Curve point (442.822, 765.32), a step of (−1.175, +1.152), the first lower-right step
        /// where x moves more than y.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices10()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(442.822f, 765.32f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(443.997f, 764.168f);
            return verts;
        }
        /// <summary>
        /// Curve point (441.497, 766.543), a step of (−1.325, +1.223).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices11()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(441.497f, 766.543f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(442.822f, 765.32f);
            return verts;
        }
        /// <summary>
        /// Curve point (439.997, 767.543), a step of (−1.5, +1.0).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices12()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(439.997f, 767.543f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(441.497f, 766.543f);
            return verts;
        }
        /// <summary>
        /// Curve point (438.172, 769), a step of (−1.825, +1.457).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices13()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(438.172f, 769);
           verts[2] = new Microsoft.Xna.Framework.Vector2(439.997f, 767.543f);
            return verts;
        }
        /// <summary>
        /// Curve point (436.122, 770.243), a step of (−2.05, +1.243).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices14()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(436.122f, 770.243f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(438.172f, 769);
            return verts;
        }
        /// <summary>
        /// Curve point (434.122, 771.118), a step of (−2.0, +0.875).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices15()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

            verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(434.122f, 771.118f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(436.122f, 770.243f);
            return verts;
        }
        /// <summary>
        /// Curve point (432.122, 771.543), a step of (−2.0, +0.425).
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices16()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[3];

           verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
           verts[1] = new Microsoft.Xna.Framework.Vector2(432.122f, 771.543f);
           verts[2] = new Microsoft.Xna.Framework.Vector2(434.122f, 771.118f);
            return verts;
        }
        /// <summary>
        /// Bottom strip from the corner left to x = 298.747, up to y = 773.793, round through three
        /// points to (301.372, 771.118), then along y = 771.118 to (432.122, 771.118). It is
        /// already listed with a positive shoelace sum, so unlike lower-left piece 1 it is not
        /// reversed.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateLowerRightVertices17()
        {
        Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[7];

            verts[0] = new Microsoft.Xna.Framework.Vector2(470, 797);
            verts[1] = new Microsoft.Xna.Framework.Vector2(298.747f, 797);
            verts[2] = new Microsoft.Xna.Framework.Vector2(298.747f, 773.793f);
            verts[3] = new Microsoft.Xna.Framework.Vector2(299.247f, 772.22f);
            verts[4] = new Microsoft.Xna.Framework.Vector2(300.172f, 771.543f);
            verts[5] = new Microsoft.Xna.Framework.Vector2(301.372f, 771.118f);
            verts[6] = new Microsoft.Xna.Framework.Vector2(432.122f, 771.118f);
            return verts;
        }
        /// <summary>
        /// One-slot jagged array, the same shape as the wall results, so it can be scaled with the
        /// jagged overload.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateGoalLHSSensorVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[1][];
            vectors[0] = TableVectors.CreateGoalLHSSensorVertices1();
            return vectors;
        }

        /// <summary>
        /// Rectangle x 170.525 to 309.2 (138.675 wide) and y −100 to −15, wholly beyond the top
        /// edge y = 0. It reaches about 10 pixels past each end of the opening between the
        /// upper-left end x = 180.525 and the upper-right end x = 299.2. In physics units y runs
        /// from −0.5 to −0.075, and the shoelace sum is +23,575, twice the 11,787.4 area.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateGoalLHSSensorVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

            verts[0] = new Microsoft.Xna.Framework.Vector2(309.2f, -100);
            verts[1] = new Microsoft.Xna.Framework.Vector2(309.2f, -15);
            verts[2] = new Microsoft.Xna.Framework.Vector2(170.525f, -15);
            verts[3] = new Microsoft.Xna.Framework.Vector2(170.525f, -100);
            return verts;
        }
        /// <summary>
        /// One-slot jagged array holding the RHS rectangle, matching the LHS method.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[][] CreateGoalRHSSensorVertices()
        {
            Microsoft.Xna.Framework.Vector2[][] vectors = new Microsoft.Xna.Framework.Vector2[1][];
            vectors[0] = TableVectors.CreateGoalRHSSensorVertices1();
            return vectors;
        }

        /// <summary>
        /// Same x range as the LHS sensor, with y from 815 to 900 beyond the bottom edge y = 797,
        /// or 4.075 to 4.5 in physics units. It covers the opening between the lower-left end x =
        /// 181.25 and the lower-right end x = 298.747. It starts from (170.525, 900) rather than
        /// from x = 309.2, yet its shoelace sum is the same +23,575.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2[] CreateGoalRHSSensorVertices1()
        {
            Microsoft.Xna.Framework.Vector2[] verts = new Microsoft.Xna.Framework.Vector2[4];

            verts[0] = new Microsoft.Xna.Framework.Vector2(170.525f, 900);
            verts[1] = new Microsoft.Xna.Framework.Vector2(170.525f, 815);
            verts[2] = new Microsoft.Xna.Framework.Vector2(309.2f, 815);
            verts[3] = new Microsoft.Xna.Framework.Vector2(309.2f, 900);
            return verts;
        }
        #endregion Static Table Vertices Methods 
    }

}
