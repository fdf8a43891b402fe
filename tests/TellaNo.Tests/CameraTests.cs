/*
 * Runs UpdateCamera on an unrotated ship, first in third person and then in first person.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace TellaNo.Tests
{
    public class CameraTests
    {
        [Fact]
        public void TheCameraFollowsBehindTheShipOrSitsInIt()
        {
            var ship = new Lancer(new Vector3(0, 400, 200), 1, Quaternion.Identity);
            ship.viewport = new Viewport(0, 0, 1280, 360);
            var camera = new Camera();

            camera.UpdateCamera(ship);
            // With no rotation the offset (0, 2, 8) adds straight on, putting the camera at (0,
            // 402, 208).
            Assert.True(camera.campos.Z > 200 && camera.campos.Y > 400);
            Assert.Equal(Vector3.Up, camera.camup);
            // The ship's heading, -Z, lies ahead of the camera.
            Assert.True(Vector3.Transform(new Vector3(0, 400, 100), camera.viewMatrix).Z < 0);
            // M22 / M11 of a perspective matrix is its aspect ratio, here the viewport's 1280 /
            // 360.
            Assert.Equal(1280f / 360, camera.projectionMatrix.M22 / camera.projectionMatrix.M11, 3);

            ship.thirdPerson = false;
            camera.UpdateCamera(ship);
            Assert.Equal(ship.position, camera.campos);
        }
    }
}
