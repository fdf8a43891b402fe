using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Follows one vehicle: behind and above it in third person, at the ship itself in first
    /// person, always looking along its heading with the ship's own up.
    /// </summary>
    class Camera
    {
        public Matrix viewMatrix;
        public Matrix projectionMatrix;
        public Vector3 campos;
        public Vector3 camup;

        /// <summary>
        /// Behind and above the ship, in the ship's own space where forward is -Z.
        /// </summary>
        Vector3 thirdPersonOffset = new Vector3(0, 2, 8);
        float lookAhead = 10;

        public void UpdateCamera(Vehicle vehicle)
        {
            Vector3 forward = Vector3.Transform(Vector3.Forward, vehicle.rotation);
            camup = Vector3.Transform(Vector3.Up, vehicle.rotation);

            if (vehicle.thirdPerson)
                campos = vehicle.position + Vector3.Transform(thirdPersonOffset, vehicle.rotation);
            else
                campos = vehicle.position;

            viewMatrix = Matrix.CreateLookAt(campos, vehicle.position + forward * lookAhead, camup);

            // A vehicle without a viewport of its own, like the attract screen's, fills the display.
            float aspectRatio = vehicle.viewport.AspectRatio;
            if (aspectRatio == 0)
                aspectRatio = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.AspectRatio;

            // The far plane reaches past the sky dome, which sits at ten times the planet's radius.
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, aspectRatio, 0.5f, 10000.0f);
        }
    }
}
