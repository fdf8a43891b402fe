using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    /// <summary>
    /// A value type, so copies taken from a collection must be written back for changes to stick.
    /// </summary>
    struct Bullet
    {
        public Vector3 position; // holds position info
        public Quaternion rotation; // holds rotation info
        /// <summary>
        /// Holds a copy of the sphere; it has to be updated along with position.
        /// </summary>
        public BoundingSphere bsphere; // holds the bullet's bounding sphere
    }
}
