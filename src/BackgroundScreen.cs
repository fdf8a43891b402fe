/*
 * Orbits a camera around the origin and draws the planet from it, as a backdrop beneath other
 * screens. Update turns a fixed 700-unit offset about the Y axis by a growing yaw to place the
 * camera. It then rebuilds the view and projection matrices that Draw passes to the planet. While
 * the planet is in attract mode and generated, a frame counter advances planetPhase, and Draw
 * hands that phase to the planet; otherwise Draw passes phase 0. LoadContent resets the orbit
 * state, and UnloadContent releases the content manager it created.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
#endregion

namespace TellaNo
{
    class BackgroundScreen : GameScreen
    {
        Vector3 cameraPosition = new Vector3(0, 0, 400);
        Vector3 targetPosition = new Vector3(0, 0, 0);

        ContentManager content;

        Matrix viewMatrix;
        Matrix projectionMatrix;

        Matrix cameraRotation;
        Matrix movementRotation;

        Vector3 offsetDistance;
        Vector3 desiredPosition;

        float yaw;
        float yawAccel;

        int count;
        int TIMER = 90;
        int planetPhase;

        #region Initialization

        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0);
            TransitionOffTime = TimeSpan.FromSeconds(1.5);
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            yaw = 0f;
            cameraRotation = Matrix.Identity;
            movementRotation = Matrix.Identity;

            // The camera orbits at this 700-unit radius; at yaw 0 it sits at (0, 0, 700) looking
            // back at the origin.
            offsetDistance = new Vector3(0, 0, 700);


        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the background screen. Unlike most screens, this should not
        /// transition off even if it has been covered by another screen: it is
        /// supposed to be covered, after all! This overload forces the
        /// coveredByOtherScreen parameter to false in order to stop the base
        /// Update method wanting to transition off.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            yawAccel = 0.002f;
            // Yaw grows by 0.002 radians per update, so one full orbit of 2π takes about 3142
            // updates.
            yaw += yawAccel;

            // The second factor is a zero-angle rotation and so the identity, which leaves the Y
            // rotation alone.
            cameraRotation = Matrix.CreateRotationY(yaw) * Matrix.CreateFromAxisAngle(cameraRotation.Forward, 0);

            desiredPosition = Vector3.Transform(offsetDistance, cameraRotation);
            cameraPosition = desiredPosition;
        
            // The identity matrix has zero translation, so the camera always looks at the origin.
            targetPosition = Matrix.Identity.Translation;

            viewMatrix = Matrix.CreateLookAt(cameraPosition, targetPosition, Vector3.Up);
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(90),
                ScreenManager.GraphicsDevice.Viewport.AspectRatio, 1.0f, 10000.0f);

            ScreenManager.Planet.UpdateLightData();

            if (ScreenManager.Planet.isAttract && ScreenManager.Planet.isGenerated)
            {
                // count climbs from 0 to TIMER, and the update that finds it equal advances the
                // phase, so with TIMER at 90 the phase steps once every 91 updates.
                if (count == TIMER)
                {
                    planetPhase++;
                    count = 0;
                }
                else
                {
                    count++;
                }
            }

            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            if (ScreenManager.Planet.isAttract && ScreenManager.Planet.isGenerated)
            {

                ScreenManager.Planet.Draw(ScreenManager.GraphicsDevice, viewMatrix, projectionMatrix, false, planetPhase);
            }
            else
            {
                ScreenManager.Planet.Draw(ScreenManager.GraphicsDevice, viewMatrix, projectionMatrix, false, 0);
            }
        }

        #endregion
    }
}
