#region Using Statements

using Microsoft.Xna.Framework;
#endregion

namespace TellaNo
{
    /// <summary>
    /// This Modifier performs a friction update; it simulates drag.
    /// </summary>
    public class FrictionModifier : Modifier
    {
        /// <summary>
        /// This holds the multiplier kept after each update, not the coefficient, and it always
        /// lies between 0 and 1.
        /// </summary>
        private readonly float friction;


        /// <summary>
        /// Creates a friction modifier with no friction.
        /// </summary>
        public FrictionModifier()
        {
            friction = 1.0f;
        }


        /// <summary>
        /// Creates a friction modifier with the specified friction coefficient.
        /// </summary>
        public FrictionModifier(float frictionCoefficient)
        {
            // A coefficient of 0.1 gives 0.9, so velocity loses 10% per update. Values at or above
            // 1 stop the particle, and values at or below 0 leave it unchanged.
            friction = MathHelper.Clamp(1.0f - frictionCoefficient, 0.0f, 1.0f);
        }


        /// <summary>
        /// Updates the particle's velocity.
        /// </summary>
        public override void Update(Particle particle, float particleAge)
        {
            // The decay is applied once per call and ignores particleAge, so the rate depends on
            // how often Update runs.
            particle.Velocity *= friction;
        }
    }
}
