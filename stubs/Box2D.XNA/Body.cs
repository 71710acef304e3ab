// Stand-in for Box2D.XNA, the physics engine of the table, which no package registry here serves.
// This file: the bodies of a World, which move by their velocity and do not rotate, with only the
// members the game calls.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Box2D.XNA
{
    public enum BodyType { Static, Dynamic }

    public class BodyDef
    {
        public BodyType type;
        public Vector2 position;
    }

    public class Body
    {
        internal readonly World _world;
        internal readonly BodyType _type;
        internal readonly List<Fixture> _fixtures = new List<Fixture>();
        internal Vector2 _linearVelocity;
        internal float _linearDamping;
        float _invMass;
        internal bool _isActive = true;
        internal bool _isBullet;
        float _mass;
        object _userData;

        internal Body(World world, BodyDef def)
        {
            this._world = world;
            this._type = def.type;
            this.Position = def.position;
        }

        /// <summary>
        /// Setting it moves the body there at once.
        /// </summary>
        public Vector2 Position { get; set; }

        internal bool IsMovable
        {
            get { return this._type == BodyType.Dynamic && this._isActive; }
        }

        /// <summary>
        /// Zero for a body that nothing moves.
        /// </summary>
        internal float InvMass
        {
            get { return this.IsMovable ? this._invMass : 0f; }
        }

        public Vector2 GetPosition()
        {
            return this.Position;
        }

        public Vector2 GetLinearVelocity()
        {
            return this._linearVelocity;
        }

        /// <summary>
        /// A static body keeps still whatever it is given.
        /// </summary>
        public void SetLinearVelocity(Vector2 v)
        {
            if (this._type == BodyType.Dynamic)
            {
                this._linearVelocity = v;
            }
        }

        /// <summary>
        /// An inactive body neither moves, touches anything nor shows in a ray cast.
        /// </summary>
        public void SetActive(bool flag)
        {
            this._isActive = flag;
        }

        public void SetUserData(object data)
        {
            this._userData = data;
        }

        public object GetUserData()
        {
            return this._userData;
        }

        /// <summary>
        /// A bullet's speed cuts the world's step into sub-steps even without ContinuousPhysics.
        /// </summary>
        public void SetBullet(bool flag)
        {
            this._isBullet = flag;
        }

        public void SetLinearDamping(float linearDamping)
        {
            this._linearDamping = linearDamping;
        }

        /// <summary>
        /// A dynamic body's mass is the sum of its fixtures' density × area; a static body's is
        /// endless.
        /// </summary>
        public Fixture CreateFixture(FixtureDef def)
        {
            Fixture fixture = this._world.CreateFixture(this, def);
            this._fixtures.Add(fixture);
            if (this._type == BodyType.Dynamic)
            {
                this._mass += def.density * def.shape.ComputeArea();
                this._invMass = this._mass > 0f ? 1f / this._mass : 0f;
            }
            return fixture;
        }

        public World GetWorld()
        {
            return this._world;
        }
    }
}
