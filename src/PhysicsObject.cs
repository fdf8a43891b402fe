using Microsoft.Xna.Framework;

namespace TellaNo
{
    //A GameObject with velocity
    class PhysicsObject : GameObject
    {
        //Public Instance Variables
        public float acceleration;
        /// <summary>
        /// Displacement and velocity start at zero; nothing here ever changes them.
        /// </summary>
        public Vector3 displacement = Vector3.Zero;
        public Vector3 velocity = Vector3.Zero;
        public Vector3 newDisplacement;
        public Vector3 newVelocity;
    }
}
