namespace TellaNo
{
    /// <summary>
    /// A Modifier is used to alter the state of a Particle.
    /// </summary>
    public abstract class Modifier
    {
        /// <summary>
        /// Updates any variable of type Vector2, such as acceleration,
        /// velocity, position and the like, by some quantity.
        /// </summary>
        public abstract void Update(Particle particle, float particleAge);
    }
}
