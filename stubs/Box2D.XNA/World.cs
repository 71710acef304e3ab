// Stand-in for Box2D.XNA, the physics engine of the table, which no package registry here serves.
// This file: the world that steps its bodies, resolves collisions between circles and between a
// circle and a convex polygon, reports contacts to a listener and casts rays, with only the members
// the game calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Box2D.XNA
{
    /// <summary>
    /// Answers -1 to ignore the fixture, 0 to stop, a fraction to clip the ray there, 1 to go on.
    /// </summary>
    public delegate float RayCastCallback(Fixture fixture, Vector2 point, Vector2 normal, float fraction);

    /// <summary>
    /// Empty in this stub, unlike Box2D, whose Manifold carries the contact points and normal.
    /// PreSolve here always receives an empty one.
    /// </summary>
    public struct Manifold
    {
    }

    /// <summary>
    /// Empty in this stub, unlike Box2D, whose ContactImpulse holds the normal and tangent impulses
    /// of each point. PostSolve here always receives an empty one, so no impulse can be read from
    /// it.
    /// </summary>
    public struct ContactImpulse
    {
    }

    public interface IContactListener
    {
        void BeginContact(Contact contact);
        void EndContact(Contact contact);
        void PreSolve(Contact contact, ref Manifold oldManifold);
        void PostSolve(Contact contact, ref ContactImpulse impulse);
    }

    public class Contact
    {
        internal readonly Fixture _fixtureA;
        internal readonly Fixture _fixtureB;
        internal bool _isTouching;
        internal bool _isSeen;
        // Normal from A to B, and this sub-step's impulses and bounce target.
        internal Vector2 _normal;
        internal float _normalImpulse;
        internal float _tangentImpulse;
        internal float _velocityBias;

        internal Contact(Fixture fixtureA, Fixture fixtureB)
        {
            this._fixtureA = fixtureA;
            this._fixtureB = fixtureB;
        }

        public bool IsTouching()
        {
            return this._isTouching;
        }

        public Fixture GetFixtureA()
        {
            return this._fixtureA;
        }

        public Fixture GetFixtureB()
        {
            return this._fixtureB;
        }

        internal bool IsSolid
        {
            get { return !this._fixtureA._isSensor && !this._fixtureB._isSensor; }
        }
    }

    public class World
    {
        // No body moves further than this in one sub-step: well under the puck's radius and the
        // walls' thickness, so nothing fast passes through a wall.
        const float MaxTravelPerSubStep = 0.02f;
        const int MaxSubSteps = 200;
        // Slower approaches do not bounce, and smaller overlaps are left alone.
        const float RestitutionThreshold = 0.05f;
        const float LinearSlop = 0.001f;
        const float PositionCorrection = 0.8f;

        readonly Vector2 _gravity;
        readonly List<Body> _bodies = new List<Body>();
        readonly Dictionary<long, Contact> _contacts = new Dictionary<long, Contact>();
        int _nextFixtureId;

        /// <summary>
        /// doSleep is ignored here and no body ever sleeps, whereas Box2D lets bodies at rest sleep
        /// when it is true.
        /// </summary>
        public World(Vector2 gravity, bool doSleep)
        {
            this._gravity = gravity;
        }

        public IContactListener ContactListener { get; set; }
        public bool ContinuousPhysics { get; set; }
        /// <summary>
        /// Kept for the caller; each sub-step solves its contacts afresh.
        /// </summary>
        public bool WarmStarting { get; set; }

        public Body CreateBody(BodyDef def)
        {
            Body body = new Body(this, def);
            this._bodies.Add(body);
            return body;
        }

        internal Fixture CreateFixture(Body body, FixtureDef def)
        {
            return new Fixture(body, def, this._nextFixtureId++);
        }

        public void Step(float dt, int velocityIterations, int positionIterations)
        {
            if (dt <= 0f)
            {
                return;
            }
            float fastest = 0f;
            foreach (Body body in this._bodies)
            {
                if (body.IsMovable && (this.ContinuousPhysics || body._isBullet))
                {
                    fastest = Math.Max(fastest, body._linearVelocity.Length());
                }
            }
            // Box2D takes one step of dt and handles fast bodies with time of impact. This stub
            // instead splits dt into equal sub-steps, so that the fastest bullet moves at most
            // MaxTravelPerSubStep in each one, or any movable body when ContinuousPhysics is set.
            // For example, 10 units/s over dt = 1/60 gives ceil(0.1667 / 0.02) = 9 sub-steps,
            // capped at 200. Each sub-step calls the contact listener again, so one Step can call
            // BeginContact, PreSolve and PostSolve several times.
            int subSteps = Math.Min(MaxSubSteps, Math.Max(1, (int)Math.Ceiling(fastest * dt / MaxTravelPerSubStep)));
            float h = dt / subSteps;
            for (int i = 0; i < subSteps; i++)
            {
                SubStep(h, velocityIterations, positionIterations);
            }
        }

        private void SubStep(float h, int velocityIterations, int positionIterations)
        {
            List<Contact> solid = UpdateContacts();
            foreach (Body body in this._bodies)
            {
                if (body.IsMovable)
                {
                    body._linearVelocity = (body._linearVelocity + this._gravity * h) * (1f / (1f + h * body._linearDamping));
                }
            }
            foreach (Contact contact in solid)
            {
                PrepareContact(contact);
            }
            for (int i = 0; i < velocityIterations; i++)
            {
                foreach (Contact contact in solid)
                {
                    SolveVelocity(contact);
                }
            }
            foreach (Contact contact in solid)
            {
                if (this.ContactListener != null)
                {
                    ContactImpulse impulse = new ContactImpulse();
                    this.ContactListener.PostSolve(contact, ref impulse);
                }
            }
            foreach (Body body in this._bodies)
            {
                if (body.IsMovable)
                {
                    body.Position += body._linearVelocity * h;
                }
            }
            for (int i = 0; i < positionIterations; i++)
            {
                foreach (Contact contact in solid)
                {
                    SolvePosition(contact);
                }
            }
        }

        /// <summary>
        /// Finds every pair of fixtures that overlap now, tells the listener of the pairs that have
        /// just begun or ended touching, and returns the touching pairs that push each other.
        /// </summary>
        private List<Contact> UpdateContacts()
        {
            foreach (Contact contact in this._contacts.Values)
            {
                contact._isSeen = false;
            }
            for (int i = 0; i < this._bodies.Count; i++)
            {
                for (int j = i + 1; j < this._bodies.Count; j++)
                {
                    Body bodyA = this._bodies[i];
                    Body bodyB = this._bodies[j];
                    if (!bodyA._isActive || !bodyB._isActive || (!bodyA.IsMovable && !bodyB.IsMovable))
                    {
                        continue;
                    }
                    foreach (Fixture fixtureA in bodyA._fixtures)
                    {
                        foreach (Fixture fixtureB in bodyB._fixtures)
                        {
                            Vector2 normal;
                            float depth;
                            if (Collide(fixtureA, fixtureB, out normal, out depth))
                            {
                                long key = ((long)fixtureA._id << 32) | (uint)fixtureB._id;
                                Contact contact;
                                if (!this._contacts.TryGetValue(key, out contact))
                                {
                                    contact = new Contact(fixtureA, fixtureB);
                                    this._contacts.Add(key, contact);
                                }
                                contact._isSeen = true;
                                contact._normal = normal;
                            }
                        }
                    }
                }
            }
            List<Contact> solid = new List<Contact>();
            List<long> ended = new List<long>();
            foreach (KeyValuePair<long, Contact> pair in this._contacts)
            {
                Contact contact = pair.Value;
                if (!contact._isSeen)
                {
                    ended.Add(pair.Key);
                }
                else if (contact.IsSolid)
                {
                    solid.Add(contact);
                }
            }
            foreach (long key in ended)
            {
                Contact contact = this._contacts[key];
                this._contacts.Remove(key);
                contact._isTouching = false;
                if (this.ContactListener != null)
                {
                    this.ContactListener.EndContact(contact);
                }
            }
            foreach (Contact contact in new List<Contact>(this._contacts.Values))
            {
                if (!contact._isTouching)
                {
                    contact._isTouching = true;
                    if (this.ContactListener != null)
                    {
                        this.ContactListener.BeginContact(contact);
                    }
                }
            }
            return solid;
        }

        private void PrepareContact(Contact contact)
        {
            Body bodyA = contact._fixtureA._body;
            Body bodyB = contact._fixtureB._body;
            if (this.ContactListener != null)
            {
                Manifold manifold = new Manifold();
                this.ContactListener.PreSolve(contact, ref manifold);
            }
            contact._normalImpulse = 0f;
            contact._tangentImpulse = 0f;
            float approach = Vector2.Dot(bodyB._linearVelocity - bodyA._linearVelocity, contact._normal);
            float restitution = Math.Max(contact._fixtureA._restitution, contact._fixtureB._restitution);
            contact._velocityBias = approach < -RestitutionThreshold ? -restitution * approach : 0f;
        }

        /// <summary>
        /// An impulse along the normal stops the approach (and bounces it by the restitution), and
        /// one along the surface, no larger than friction × the normal one, slows the sliding.
        /// </summary>
        private void SolveVelocity(Contact contact)
        {
            Body bodyA = contact._fixtureA._body;
            Body bodyB = contact._fixtureB._body;
            float invMassA = bodyA.InvMass;
            float invMassB = bodyB.InvMass;
            float invMassSum = invMassA + invMassB;
            if (invMassSum <= 0f)
            {
                return;
            }
            Vector2 normal = contact._normal;
            float normalSpeed = Vector2.Dot(bodyB._linearVelocity - bodyA._linearVelocity, normal);
            float total = Math.Max(contact._normalImpulse - (normalSpeed - contact._velocityBias) / invMassSum, 0f);
            ApplyImpulse(bodyA, bodyB, normal * (total - contact._normalImpulse), invMassA, invMassB);
            contact._normalImpulse = total;

            Vector2 tangent = new Vector2(-normal.Y, normal.X);
            float friction = (float)Math.Sqrt(contact._fixtureA._friction * contact._fixtureB._friction);
            float maxFriction = friction * contact._normalImpulse;
            float tangentSpeed = Vector2.Dot(bodyB._linearVelocity - bodyA._linearVelocity, tangent);
            float totalTangent = Math.Max(-maxFriction, Math.Min(maxFriction, contact._tangentImpulse - tangentSpeed / invMassSum));
            ApplyImpulse(bodyA, bodyB, tangent * (totalTangent - contact._tangentImpulse), invMassA, invMassB);
            contact._tangentImpulse = totalTangent;
        }

        private static void ApplyImpulse(Body bodyA, Body bodyB, Vector2 impulse, float invMassA, float invMassB)
        {
            bodyA._linearVelocity -= impulse * invMassA;
            bodyB._linearVelocity += impulse * invMassB;
        }

        /// <summary>
        /// Pushes overlapping bodies apart, each by its share of the inverse masses.
        /// </summary>
        private void SolvePosition(Contact contact)
        {
            Body bodyA = contact._fixtureA._body;
            Body bodyB = contact._fixtureB._body;
            float invMassA = bodyA.InvMass;
            float invMassB = bodyB.InvMass;
            float invMassSum = invMassA + invMassB;
            Vector2 normal;
            float depth;
            if (invMassSum <= 0f || !Collide(contact._fixtureA, contact._fixtureB, out normal, out depth) || depth <= LinearSlop)
            {
                return;
            }
            Vector2 correction = normal * (PositionCorrection * (depth - LinearSlop) / invMassSum);
            bodyA.Position -= correction * invMassA;
            bodyB.Position += correction * invMassB;
        }

        /// <summary>
        /// Whether two fixtures overlap, with the normal from A to B and how deep they overlap.
        /// Circles meet circles and convex polygons; two polygons never meet here.
        /// </summary>
        private static bool Collide(Fixture fixtureA, Fixture fixtureB, out Vector2 normal, out float depth)
        {
            Vector2 positionA = fixtureA._body.Position;
            Vector2 positionB = fixtureB._body.Position;
            CircleShape circleA = fixtureA._shape as CircleShape;
            CircleShape circleB = fixtureB._shape as CircleShape;
            normal = Vector2.Zero;
            depth = 0f;
            if (circleA != null && circleB != null)
            {
                Vector2 offset = positionB - positionA;
                float distance = offset.Length();
                depth = circleA._radius + circleB._radius - distance;
                normal = distance > 0f ? offset / distance : new Vector2(0f, 1f);
                return depth > 0f;
            }
            if (circleB != null && fixtureA._shape is PolygonShape)
            {
                return CollidePolygonAndCircle((PolygonShape)fixtureA._shape, positionA, circleB, positionB, out normal, out depth);
            }
            if (circleA != null && fixtureB._shape is PolygonShape)
            {
                bool isTouching = CollidePolygonAndCircle((PolygonShape)fixtureB._shape, positionB, circleA, positionA, out normal, out depth);
                normal = -normal;
                return isTouching;
            }
            return false;
        }

        /// <summary>
        /// The normal points from the polygon to the circle: out through the nearest edge when the
        /// centre is inside, else from the nearest point of the outline to the centre.
        /// </summary>
        private static bool CollidePolygonAndCircle(PolygonShape polygon, Vector2 polygonPosition, CircleShape circle, Vector2 circlePosition, out Vector2 normal, out float depth)
        {
            normal = Vector2.Zero;
            depth = 0f;
            Vector2 centre = circlePosition - polygonPosition;
            Vector2[] vertices = polygon._vertices;
            float separation = float.MinValue;
            int nearestEdge = -1;
            for (int i = 0; i < vertices.Length; i++)
            {
                if (polygon._normals[i].Length() == 0f)
                {
                    continue;
                }
                float s = Vector2.Dot(polygon._normals[i], centre - vertices[i]);
                if (s > circle._radius)
                {
                    return false;
                }
                if (s > separation)
                {
                    separation = s;
                    nearestEdge = i;
                }
            }
            if (nearestEdge < 0)
            {
                return false;
            }
            if (separation <= 0f)
            {
                normal = polygon._normals[nearestEdge];
                depth = circle._radius - separation;
                return true;
            }
            float nearestDistance = float.MaxValue;
            for (int i = 0; i < vertices.Length; i++)
            {
                Vector2 a = vertices[i];
                Vector2 edge = vertices[(i + 1) % vertices.Length] - a;
                float lengthSquared = Vector2.Dot(edge, edge);
                float t = lengthSquared > 0f ? Math.Max(0f, Math.Min(1f, Vector2.Dot(centre - a, edge) / lengthSquared)) : 0f;
                Vector2 offset = centre - (a + edge * t);
                float distance = offset.Length();
                if (distance < nearestDistance && distance > 0f)
                {
                    nearestDistance = distance;
                    normal = offset / distance;
                }
            }
            depth = circle._radius - nearestDistance;
            return depth > 0f;
        }

        /// <summary>
        /// Reports each fixture of an active body that the segment point1→point2 enters, sensors
        /// included, and honours the callback's answer.
        /// </summary>
        public void RayCast(RayCastCallback callback, Vector2 point1, Vector2 point2)
        {
            float maxFraction = 1f;
            foreach (Body body in this._bodies)
            {
                if (!body._isActive)
                {
                    continue;
                }
                foreach (Fixture fixture in body._fixtures)
                {
                    float fraction;
                    Vector2 normal;
                    if (fixture._shape.RayCast(body.Position, point1, point2, maxFraction, out fraction, out normal))
                    {
                        float answer = callback(fixture, point1 + (point2 - point1) * fraction, normal, fraction);
                        if (answer == 0f)
                        {
                            return;
                        }
                        if (answer > 0f)
                        {
                            maxFraction = answer;
                        }
                    }
                }
            }
        }
    }
}
