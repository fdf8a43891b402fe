/*
 * Draws the gameplay screen's bullets, trail particles and vehicles, and maps world points to
 * screen pixels. Bullets and trails go through the same path: each item becomes six vertices, all
 * at the item's position, that differ only in texture coordinates. They are drawn as a triangle
 * list with the shared effect's "PointSprites" technique, so any visible size has to come from
 * that technique, using the camera position, up vector and sprite size it is given. Both methods
 * switch to additive blending for the draw and set opaque blending again afterwards. They also
 * overwrite the same effect parameters on every call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TellaNo
{
    partial class GamePlayScreen : GameScreen
    {

        /// <summary>
        /// An empty list returns at once, so the effect and the blend state are left untouched.
        /// </summary>
        private void DrawBullets(Camera camera, List<Bullet> bulletList)
        {
            // if theres stuff to draw
            if (bulletList.Count > 0)
            {
                // use a list of verticies because we are gonna draw a triangle list to make a bullet
                VertexPositionTexture[] pointList = new VertexPositionTexture[bulletList.Count * 6];
                // Write cursor into pointList; it advances six per bullet, so three bullets fill
                // 18 vertices and draw 6 triangles.
                int x = 0;
                // for each one (using a foreach loop because its cool)

                Vector3 position;
                foreach (Bullet bullet in bulletList)
                {
                    //since its gonna use 2 triangles to make it
                    position = bullet.position;

                    // The two triangles (1,1),(0,0),(1,0) and (1,1),(0,1),(0,0) share the diagonal
                    // from (1,1) to (0,0) and together cover the whole unit texture square.
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 0));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 0));

                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 0));


                }
                // Every parameter is set again here because DrawTrail writes the same effect with
                // a different texture and size.
                effect.CurrentTechnique = effect.Techniques["PointSprites"];
                effect.Parameters["xWorld"].SetValue(Matrix.Identity);
                effect.Parameters["xProjection"].SetValue(camera.projectionMatrix);
                effect.Parameters["xView"].SetValue(camera.viewMatrix);
                effect.Parameters["xCamPos"].SetValue(camera.campos);
                effect.Parameters["xTexture"].SetValue(bulletTexture);
                effect.Parameters["xCamUp"].SetValue(camera.camup);
                // Bullets use size 1 and trails use 1.5; this value is the only thing that sizes
                // the quads, since all six vertices share one position.
                effect.Parameters["xPointSpriteSize"].SetValue(1f);


                //restate render controller states
                ScreenManager.GraphicsDevice.BlendState = BlendState.Additive;

                foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                {
                    pass.Apply();
                    // The primitive count of Count * 2 (two triangles per item) must match the
                    // Count * 6 vertices written above.
                    ScreenManager.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, pointList, 0, bulletList.Count * 2);

                }

                //restate renders states
                ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;


            }
        }
        /// <summary>
        /// Same as DrawBullets, except that it uses trailTexture and a larger sprite size.
        /// </summary>
        private void DrawTrail(Camera camera, List<Trail> trailList)
        {
            // if theres stuff to draw
            if (trailList.Count > 0)
            {
                // use a list of verticies because we are gonna draw a triangle list to make a bullet
                VertexPositionTexture[] pointList = new VertexPositionTexture[trailList.Count * 6];
                int x = 0;
                // for each one (using a foreach loop because its cool)

                Vector3 position;
                foreach (Trail trail in trailList)
                {
                    //since its gonna use 2 triangles to make it
                    position = trail.position;
                    
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 0));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 0));

                    pointList[x++] = new VertexPositionTexture(position, new Vector2(1, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 1));
                    pointList[x++] = new VertexPositionTexture(position, new Vector2(0, 0));


                }
                effect.CurrentTechnique = effect.Techniques["PointSprites"];
                effect.Parameters["xWorld"].SetValue(Matrix.Identity);
                effect.Parameters["xProjection"].SetValue(camera.projectionMatrix);
                effect.Parameters["xView"].SetValue(camera.viewMatrix);
                effect.Parameters["xCamPos"].SetValue(camera.campos);
                effect.Parameters["xTexture"].SetValue(trailTexture);
                effect.Parameters["xCamUp"].SetValue(camera.camup);
                // 1.5 makes trail sprites half again the size of bullet sprites.
                effect.Parameters["xPointSpriteSize"].SetValue(1.5f);


                //restate render controller states
                ScreenManager.GraphicsDevice.BlendState = BlendState.Additive;

                foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                {
                    pass.Apply();
                    ScreenManager.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, pointList, 0, trailList.Count * 2);

                }

                //restate renders states
                ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;


            }
        }

        /// <summary>
        /// Sets the given viewport first, so each split-screen view draws the vehicles into its own
        /// region.
        /// </summary>
        private void DrawVehicles(Viewport viewport, Camera camera, Vehicle currentPlayer)
        {
            ScreenManager.GraphicsDevice.Viewport = viewport;
            foreach (Vehicle ship in VehicleList)
            {
                // Ships in the dead state are skipped entirely.
                if (ship.currentState != ship.deadState)
                {
                    // The viewing player's own ship is drawn only in third person; every other
                    // live ship is drawn by the next check.
                    if (ship == currentPlayer && currentPlayer.thirdPerson)
                    {
                        ship.Draw(ScreenManager.GraphicsDevice, camera);
                    }
                    if (ship != currentPlayer)
                    {
                        ship.Draw(ScreenManager.GraphicsDevice, camera);
                    }

                }
            }
        }

        /// <summary>
        /// Applies the view and then the projection transform, divides by W, and maps the result
        /// from the -1..1 range to pixels, flipping Y. For example, on a 1280x720 viewport a result
        /// of (0.5, 0.5) gives x = 0.5*640+640 = 960 and y = -0.5*360+360 = 180.
        /// </summary>
        private Vector2 ConvertToScreenPosition(Vector3 pos, Camera camera, Viewport viewport)
        {
            Vector4 position = new Vector4(pos, 1);
            position = Vector4.Transform(position, camera.viewMatrix);
            position = Vector4.Transform(position, camera.projectionMatrix);
            if (position.W >= 0)
            {
                position = position / position.W;

                float halfScreenHeight = viewport.Height / 2f;
                float halfScreenWidth = viewport.Width / 2f;

                return new Vector2(position.X * halfScreenWidth + halfScreenWidth, -position.Y * halfScreenHeight + halfScreenHeight);
            }
            else
            {
                // A negative W means the point is behind the camera, so it gets an off-screen
                // position instead.
                return new Vector2(-32, -32);
            }
        }

        private enum CollisionType { None, BulletHit };

    }
}
