/*
 * Declares a plain value type holding one position and one quaternion orientation, with no methods
 * or behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    public struct Trail
    {
        public Vector3 position;
        public Quaternion rotation;
        // contains the details for trail particle system
    }
}
