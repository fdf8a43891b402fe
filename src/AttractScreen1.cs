using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Audio;

namespace TellaNo
{
    /// <summary>
    /// Demo screen: a Juggernaut spins over the planet and "Press Green" pulses. After TIMER
    /// updates it hands over to AttractScreen2, unless a player goes to the title screen first.
    /// </summary>
    class AttractScreen1 : GameScreen
    {
        // Amount of game updates ran before screen changes
        private const int TIMER = 900;

        // Screen inputs, content and font
        InputState input = new InputState();
        ContentManager content;
        SpriteFont font;

        // Vehicle and the player index to control the attract screen
        Vehicle player;
        PlayerIndex playerIndex;

        // Things needed to draw and control the trail and other functions
        Texture2D trailTexture;
        Effect effect;

        // Attract direction
        int direction;

        // Attract explosion
        SoundEffect boom;

        // Amount of updates ran
        int count = 0;

        // Opacity variation for the text while in the attract state
        float opacity = 0.5f;
        float opacityAddition = 0.02f;

        // Something used to transition between screens
        float pauseAlpha;



        public AttractScreen1()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);   
        }

        public override void LoadContent()
        {
            // The ContentManager is created only once, so a repeated LoadContent reuses it.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            font = content.Load<SpriteFont>(@"Font\gamefont");
            trailTexture = content.Load<Texture2D>(@"Texture\trail"); 
            effect = content.Load<Effect>(@"effects");

            // The explosion sound is shared from the manager and not loaded here.
            boom = ScreenManager.boom;

            // Creates the vehicle shown during the attract screen
            player = new Juggernaut(new Vector3(0, 0, 699), 1, Quaternion.Identity);
            // The position passed to the constructor is replaced once LoadContent has run.
            player.LoadContent(ScreenManager.GraphicsDevice);
            player.position = new Vector3(0, 5, 675);
            player.camera = new Camera();
            player.scale = 1.5f;

            // Gets random number for movement animation during attract mode
            direction= ScreenManager.randomnumber.Next(0,3);
        }

        public override void UnloadContent()
        {
            // Unloads only what this screen's own ContentManager loaded. The planet, explosion and
            // sound belong to the manager.
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // This part is for the transition between screens and the pause effect
            if (coveredByOtherScreen)
            {
                // Steps by 1/32 per update, so darkening fully or clearing takes 32 updates.
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            }
            else
            {
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);
            }

            // Moving the ship around and making the spinning animation at the same time during attract mode
            switch (direction)
            {
                // The "car" will spin left
                case 0:
                    // direction comes from Next(0,3), whose upper bound is exclusive, so it is 0,
                    // 1 or 2 and one case always applies. Each update adds a pitch of 0.0007
                    // radians, and cases 0 and 1 also add a roll of 0.012 radians in opposite
                    // directions. Spin speed therefore follows the update rate.
                    player.rotation *= Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), 0.0007f) * Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), 0.012f);
                    break;
                // The "car" will spin right
                case 1:
                    player.rotation *= Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), 0.0007f) * Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), -0.012f);
                    break;
                // The "car" will rotate around from top to bottom
                case 2:
                    player.rotation *= Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), 0.0007f);
                    break;
            }
            
            
            // Updating the player and collisions
            player.Update(gameTime);
            // Collisions are tested after player.Update so they use this update's position. A hit
            // only emits a burst and sets the dead state; the demo keeps running.
            CheckBuildingCollision(gameTime, player);
            CheckPlanetCollision(gameTime, player);

            // Updating the explosion and the trail
            ScreenManager.explosion.Update(gameTime);
            player.UpdateTrail(gameTime);
            player.camera.UpdateCamera(player);

            // For the attract screen every time the attract screen gets updated the
            // screen count will increase. When it is equal to the TIMER variable then the
            // viewer is brought to the next attract screen
            if (count == TIMER)
            {
                // count runs from 0 to TIMER, so the hand-over happens on update TIMER + 1. At
                // XNA's default 60 updates per second that is about 15 seconds. The next screen
                // gets the same controlling player.
                ExitScreen();
                count = 0; 
                ScreenManager.AddScreen(new AttractScreen2(), ControllingPlayer);
               
            }
            else count ++;


            // The base update is always told the screen is uncovered; covering changes only
            // pauseAlpha here.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        /// <summary>
        /// Checks if the vehicle hits the planet then it blows up
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="player"></param>
        private void CheckPlanetCollision(GameTime gameTime, Vehicle player)
        {
            // Any overlap with the water sphere counts as a hit, not only full containment.
            if (player.boundingSphere.Contains(ScreenManager.Planet.boundingWaterSphere) != ContainmentType.Disjoint)
            {
                ScreenManager.explosion.Emit(gameTime, player.position);
                player.currentState = player.deadState;
            }

        }

        /// <summary>
        /// Checks if the vehicle hits a building then a planet then it blows up
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="player"></param>
        private void CheckBuildingCollision(GameTime gameTime, Vehicle player)
        {
            // There is no break, so every triangle touching the sphere emits another burst in the
            // same update.
            foreach (TriangleCollision triangle in ScreenManager.Planet.boundingTriangles)
            {
                if (triangle.Intersects(ref player.boundingSphere))
                {
                    ScreenManager.explosion.Emit(gameTime, player.position);
                    player.currentState = player.deadState;
                }
            }
        }

        /// <summary>
        /// to go to the next page of the screen manager
        /// </summary>
        /// <param name="input"></param>
        public override void HandleInput(InputState input)
        {
            if (input.IsNextScreen(ControllingPlayer, out playerIndex))
            {
                ExitScreen();
                ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
            }
        }
        public override void Draw(GameTime gameTime)
        {
            // Used to change the opacity value of the text in the attract state
            if (opacity > 0.75f || opacity < 0.0f)
            {
                opacityAddition *= -1;
            }
            // Opacity steps once per Draw, and the limit is checked before the step. It therefore
            // swings between about -0.02 and 0.76, not exactly 0 and 0.75.
            opacity += opacityAddition;

            ScreenManager.GraphicsDevice.Clear(Color.Black);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // Drawing the planet (north side) & vehicle & explosion
            ScreenManager.Planet.Draw(ScreenManager.GraphicsDevice, player.camera.viewMatrix, player.camera.projectionMatrix, player.wireFrame, 0);
            player.Draw(ScreenManager.GraphicsDevice, player.camera);
            ScreenManager.explosion.Draw(ScreenManager.GraphicsDevice, player.camera.viewMatrix, player.camera.projectionMatrix);

            // Drawing the trail
            DrawTrail(player.camera, player.trailList);

            // Creating the text displayed with the fading effect
            String text = "Press Green";
            // The shadow is drawn first, one pixel right of and below the yellow text. Both fade
            // with opacity.
            Vector2 size = font.MeasureString(text);

            // Drawing it all together 
            spriteBatch.Begin();
            // The shadow of the text
            spriteBatch.DrawString(font, "Press Green", new Vector2(viewport.Width / 2 - size.X / 2, viewport.Height - 100), Color.Black * opacity);
            // The middle section of the text that is yellow
            spriteBatch.DrawString(font, "Press Green", new Vector2(viewport.Width / 2 - size.X / 2 - 1, viewport.Height - 101), Color.Yellow * opacity);
            spriteBatch.End();


            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // Fully shown (TransitionAlpha 1) and fully covered (pauseAlpha 1) gives 0.5, so a
                // covered demo is dimmed by half. Mid-transition with TransitionAlpha 0.4 and
                // pauseAlpha 0 gives 0.6.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }

        #region TRAIL
        // Using a trail right here
        /// <summary>
        /// Draws a trail behind vehicles in view/camera
        /// </summary>
        /// <param name="camera">Player camera</param>
        /// <param name="trailList">Trail list</param>
        private void DrawTrail(Camera camera, List<Trail> trailList)
        {
            // An empty trail draws nothing.
            if (trailList.Count > 0)
            {

                // Six vertices per trail point make two triangles. All six share the point's
                // position and differ only in texture coordinates. The effect also receives the
                // camera position, up vector and sprite size.
                VertexPositionTexture[] trailArray = new VertexPositionTexture[trailList.Count() * 6];
                int i = 0;

                foreach (Trail trail in trailList)
                {
                    Vector3 trailPos = trail.position;
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(1, 1));
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(0, 0));
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(1, 0));
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(1, 1));
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(0, 1));
                    trailArray[i++] = new VertexPositionTexture(trailPos, new Vector2(0, 0));
                }

                #region Render States
                effect.CurrentTechnique = effect.Techniques["PointSprites"];
                effect.Parameters["xWorld"].SetValue(Matrix.Identity);
                effect.Parameters["xProjection"].SetValue(camera.projectionMatrix);
                effect.Parameters["xView"].SetValue(camera.viewMatrix);
                effect.Parameters["xCamPos"].SetValue(camera.campos);
                effect.Parameters["xTexture"].SetValue(trailTexture);
                effect.Parameters["xCamUp"].SetValue(camera.camup);
                effect.Parameters["xPointSpriteSize"].SetValue(1.5f);

                // Additive blending makes overlapping trail sprites brighten each other.
                ScreenManager.GraphicsDevice.BlendState = BlendState.Additive;

                foreach (EffectPass effectPass in effect.CurrentTechnique.Passes)
                {
                    effectPass.Apply();
                    // The primitive count is two triangles per point, which matches six vertices
                    // each.
                    ScreenManager.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, trailArray, 0, trailList.Count() * 2);
                }

                // Opaque is set afterwards, not the previous state, so later drawing starts
                // opaque.
                ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;

                #endregion

            }
        }  
        #endregion
    }
}
