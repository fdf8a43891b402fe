/*
 * Orbits a camera around targetPosition and produces the view and projection matrices. Update
 * places the camera at an offset set by zoom and two angles, then points rotation.Forward at the
 * target through LookAt, then builds viewMatrix from the new position. The projection is fixed
 * once in the constructor. All state lives in public fields that callers may change between Update
 * calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    public class PlanetCamera
    {
        public Matrix rotation = Matrix.Identity;
        public Vector3 position = Vector3.Zero;
        public Vector3 targetPosition = Vector3.Zero;

        public Matrix viewMatrix = Matrix.Identity;
        public Matrix projectionMatrix = Matrix.Identity;

        const float verticalAngleMin = 2;
        const float verticalAngleMax = 4;

        const float zoomMin = 60.5f;
        const float zoomMax = 1000f;

        private float zoom = 6;
        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = MathHelper.Clamp(value, zoomMin, zoomMax);
            }
        }

        private float horizontalAngle = MathHelper.PiOver2;
        public float HorizontalAngle
        {
            get { return horizontalAngle; }
            set
            {
                // The C# float remainder keeps the sign of the value, so 7 becomes about 0.717 but
                // -1 stays -1.
                horizontalAngle = value %
                MathHelper.TwoPi;
            }
        }

        private float verticalAngle = MathHelper.PiOver2;
        public float VerticalAngle
        {
            get { return verticalAngle; }
            set { verticalAngle = MathHelper.Clamp(value, verticalAngleMin, verticalAngleMax); }
        }

        public PlanetCamera(Vector3 pos, float fieldOfView, float screenWidth, float screenHeight, float nearPlane, float farPlane)
        {
            position = pos;
            targetPosition = new Vector3(0, 0, 0);
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(fieldOfView), screenWidth / screenHeight, nearPlane, farPlane);
        }

        public void Update(GameTime gameTime)
        {
            Vector3 cameraPosition = new Vector3(10, zoom, 0);
            // The offset (10, zoom, 0) is turned about X by VerticalAngle and then about Y by
            // HorizontalAngle, so zoom lengthens only the Y part before rotation.
            cameraPosition = Vector3.Transform(cameraPosition, Matrix.CreateRotationX(VerticalAngle));
            cameraPosition = Vector3.Transform(cameraPosition, Matrix.CreateRotationY(HorizontalAngle));


            position = cameraPosition + targetPosition;

            // This must follow the position update, or the direction would point from the previous
            // frame's position.
            LookAt(targetPosition);

            viewMatrix = Matrix.CreateLookAt(
            position,
            position + rotation.Forward,
            rotation.Up);

        }

        public void LookAt(Vector3 targetPos)
        {
            // Only Forward is replaced, so Up keeps whatever rotation already holds. If the target
            // equals the position, the zero vector normalizes to NaN components.
            Vector3 v = targetPos - position;
            v.Normalize();
            rotation.Forward = v;
        }


    }


}
