// Stand-in for Box2D.XNA, the physics engine of the table, which no package registry here serves.
// This file: the shapes and fixtures that bodies are built from (circles and convex polygons, with
// no rotation), with only the members the game calls.
using System;
using Microsoft.Xna.Framework;

namespace Box2D.XNA
{
    public abstract class Shape
    {
        internal abstract float ComputeArea();

        /// <summary>
        /// Where the segment point1→point2 enters this shape placed at position, as a fraction of
        /// the segment no larger than maxFraction, with the surface's outward normal there. A
        /// segment that starts inside the shape does not hit it.
        /// </summary>
        internal abstract bool RayCast(Vector2 position, Vector2 point1, Vector2 point2, float maxFraction, out float fraction, out Vector2 normal);
    }

    public class CircleShape : Shape
    {
        public float _radius;

        internal override float ComputeArea()
        {
            return (float)Math.PI * this._radius * this._radius;
        }

        internal override bool RayCast(Vector2 position, Vector2 point1, Vector2 point2, float maxFraction, out float fraction, out Vector2 normal)
        {
            fraction = 0f;
            normal = Vector2.Zero;
            Vector2 start = point1 - position;
            Vector2 direction = point2 - point1;
            float a = Vector2.Dot(direction, direction);
            float b = Vector2.Dot(start, direction);
            float c = Vector2.Dot(start, start) - this._radius * this._radius;
            float discriminant = b * b - a * c;
            if (c < 0f || a <= 0f || discriminant < 0f)
            {
                return false;
            }
            float t = -(b + (float)Math.Sqrt(discriminant)) / a;
            if (t < 0f || t > maxFraction)
            {
                return false;
            }
            fraction = t;
            Vector2 hit = start + direction * t;
            normal = hit / hit.Length();
            return true;
        }
    }

    public class PolygonShape : Shape
    {
        internal Vector2[] _vertices;
        internal Vector2[] _normals;

        /// <summary>
        /// Takes the first count vertices of a convex polygon, wound either way.
        /// </summary>
        public void Set(Vector2[] vertices, int count)
        {
            this._vertices = new Vector2[count];
            Array.Copy(vertices, this._vertices, count);
            Vector2 centre = Vector2.Zero;
            foreach (Vector2 vertex in this._vertices)
            {
                centre += vertex / count;
            }
            // Each edge's normal is turned to point away from the centre, so the winding does not
            // matter; an edge of no length gets no normal and is passed over.
            this._normals = new Vector2[count];
            for (int i = 0; i < count; i++)
            {
                Vector2 edge = this._vertices[(i + 1) % count] - this._vertices[i];
                Vector2 normal = new Vector2(edge.Y, -edge.X);
                float length = normal.Length();
                if (length > 0f)
                {
                    normal = normal / length;
                    this._normals[i] = Vector2.Dot(normal, this._vertices[i] - centre) < 0f ? -normal : normal;
                }
            }
        }

        internal override float ComputeArea()
        {
            float twiceArea = 0f;
            for (int i = 0; i < this._vertices.Length; i++)
            {
                Vector2 a = this._vertices[i];
                Vector2 b = this._vertices[(i + 1) % this._vertices.Length];
                twiceArea += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(twiceArea) / 2f;
        }

        internal override bool RayCast(Vector2 position, Vector2 point1, Vector2 point2, float maxFraction, out float fraction, out Vector2 normal)
        {
            fraction = 0f;
            normal = Vector2.Zero;
            Vector2 start = point1 - position;
            Vector2 direction = point2 - point1;
            // Clips the segment against each edge's half-plane; the last edge that moves the lower
            // bound is the one the segment enters through.
            float lower = 0f;
            float upper = maxFraction;
            int entryEdge = -1;
            for (int i = 0; i < this._vertices.Length; i++)
            {
                if (this._normals[i].Length() == 0f)
                {
                    continue;
                }
                float numerator = Vector2.Dot(this._normals[i], this._vertices[i] - start);
                float denominator = Vector2.Dot(this._normals[i], direction);
                if (denominator == 0f)
                {
                    if (numerator < 0f)
                    {
                        return false;
                    }
                }
                else if (denominator < 0f && numerator < lower * denominator)
                {
                    lower = numerator / denominator;
                    entryEdge = i;
                }
                else if (denominator > 0f && numerator < upper * denominator)
                {
                    upper = numerator / denominator;
                }
                if (upper < lower)
                {
                    return false;
                }
            }
            if (entryEdge < 0)
            {
                return false;
            }
            fraction = lower;
            normal = this._normals[entryEdge];
            return true;
        }
    }

    public class FixtureDef
    {
        public Shape shape;
        public float density;
        public float friction;
        public float restitution;
        public bool isSensor;
    }

    public class Fixture
    {
        internal readonly Body _body;
        internal readonly Shape _shape;
        internal readonly float _friction;
        internal readonly float _restitution;
        internal readonly bool _isSensor;
        internal readonly int _id;

        internal Fixture(Body body, FixtureDef def, int id)
        {
            this._body = body;
            this._shape = def.shape;
            this._friction = def.friction;
            this._restitution = def.restitution;
            this._isSensor = def.isSensor;
            this._id = id;
        }

        public Body GetBody()
        {
            return this._body;
        }

        public bool IsSensor()
        {
            return this._isSensor;
        }
    }
}
