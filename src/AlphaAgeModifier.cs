/*
 * Sets each particle's alpha to one minus its age: age 0 opaque, 1 transparent.
 */
namespace TellaNo
{
    public class AlphaAgeModifier : Modifier
    {
        public override void Update(Particle particle, float particleAge)
        {
            particle.Alpha = Microsoft.Xna.Framework.MathHelper.Lerp(1, 0, particleAge);
        }
    }
}
