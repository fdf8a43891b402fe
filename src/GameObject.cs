/*
 * Holds the public, freely mutable state of a 3D object: its model, current and previous position,
 * base and extra rotation quaternions, and a scale that defaults to 2.
 */
#region Using Statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace TellaNo
{
    class GameObject
    {
        public Model model;
        public Quaternion additionalRotation;
        public Quaternion naturalPitchRotation;
        public Quaternion naturalRollRotation;
        public Vector3 position = Vector3.Zero;
        public Vector3 oldPosition = Vector3.Zero;
        public Quaternion rotation = Quaternion.Identity;
        public float scale = 2f;

        public GameObject()
        {
        }
    }
}
