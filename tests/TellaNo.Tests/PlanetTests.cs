/*
 * Checks planet generation, planet drawing state and the triangle-sphere collision test. The first
 * two tests run inside TestGame.Run, which hands them a started game and its ScreenManager. They
 * set limits on manager.options before calling newPlanet(false), and rely on the new planet
 * reading those limits. The collision test needs no game: it builds one triangle and probes it
 * with unit spheres placed just inside and just outside reach.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace TellaNo.Tests
{
    public class PlanetTests
    {
        [Fact]
        public void APlanetRaisesNoMoreThanTheOptionsAllow()
        {
            TestGame.Run((game, manager) =>
            {
                // Zeroing all three caps first leaves only the features these options don't
                // govern, so the bound below isolates the sky islands.
                manager.options.MaxCities = 0;
                manager.options.MaxMonuments = 0;
                manager.options.MaxMountains = 0;
                manager.newPlanet(false);
                Assert.True(manager.Planet.isGenerated);
                // Only the sky islands are left: at most 192, each with a top and a bottom.
                Assert.InRange(manager.Planet.boundingTriangles.Count, 0, 192 * 2);

                // A mountain covers one of the 20 first faces: 256 tiles at depth 4, each with
                // its top and three walls.
                manager.options.MaxMountains = 1;
                manager.newPlanet(false);
                Assert.InRange(manager.Planet.boundingTriangles.Count, 0, 192 * 2 + 256 * 4);

                // Every triangle, the walls to the centre included, draws with its own three
                // vertices, which carry its own normal and colour.
                short[] indices = manager.Planet.planetIndices;
                // The cast compares each index as an unsigned 16-bit value, so an index stored as
                // a negative short still matches its position: 40000 is held as -25536 and reads
                // back as 40000.
                Assert.All(Enumerable.Range(0, indices.Length), i => Assert.Equal(i, (ushort)indices[i]));
            });
        }

        [Fact]
        public void WireframeDrawsThePlanetAsLinesUntilItIsTurnedOff()
        {
            TestGame.Run((game, manager) =>
            {
                manager.newPlanet(false);
                // The fourth argument asks for wireframe. The second call proves Draw sets the
                // fill mode back to Solid rather than leaving the previous draw's state.
                manager.Planet.Draw(game.GraphicsDevice, Matrix.Identity, Matrix.Identity, true, 0);
                Assert.Equal(FillMode.WireFrame, game.GraphicsDevice.RasterizerState.FillMode);
                manager.Planet.Draw(game.GraphicsDevice, Matrix.Identity, Matrix.Identity, false, 0);
                Assert.Equal(FillMode.Solid, game.GraphicsDevice.RasterizerState.FillMode);
            });
        }

        [Fact]
        public void ATriangleIsHitByASphereThatTouchesItsFaceAnEdgeOrACorner()
        {
            // A right triangle in the z = 0 plane with legs of 10 along x and y, and its long edge
            // on x + y = 10. Each probe pair sits on either side of the radius of 1.
            var triangle = new TriangleCollision(new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 10, 0));

            Assert.True(Hits(triangle, new Vector3(2, 2, 0.9f), 1));
            Assert.False(Hits(triangle, new Vector3(2, 2, 1.1f), 1));
            Assert.True(Hits(triangle, new Vector3(5, -0.9f, 0), 1));
            Assert.False(Hits(triangle, new Vector3(5, -1.1f, 0), 1));
            // (5.5, 5.5) lies 1/√2 ≈ 0.71 past the long edge, so it hits. (10, 10) lies 10/√2 ≈
            // 7.07 away, so it misses.
            Assert.True(Hits(triangle, new Vector3(5.5f, 5.5f, 0), 1));
            // The distance to the corner at the origin is 0.6·√2 ≈ 0.85 here, a hit, and 0.8·√2 ≈
            // 1.13 for the next probe, a miss.
            Assert.True(Hits(triangle, new Vector3(-0.6f, -0.6f, 0), 1));
            Assert.False(Hits(triangle, new Vector3(-0.8f, -0.8f, 0), 1));
            Assert.True(Hits(triangle, new Vector3(10.9f, 0, 0), 1));
            Assert.False(Hits(triangle, new Vector3(10, 10, 0), 1));
        }

        /// <summary>
        /// Intersects takes the sphere by ref, so it must be held in a local first.
        /// </summary>
        static bool Hits(TriangleCollision triangle, Vector3 centre, float radius)
        {
            var sphere = new BoundingSphere(centre, radius);
            return triangle.Intersects(ref sphere);
        }
    }
}
