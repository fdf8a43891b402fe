/*
 * Renders one frame of the gameplay screen. For each vehicle in VehicleList it uses that vehicle's
 * viewport and camera to draw the vehicles, planet, explosion, every vehicle's bullets and trails,
 * and coloured target markers over other living vehicles. It then adds additive sprite overlays
 * for that viewer: text pops, a pulsing low-health tint, the reticule and the hitmarker. After the
 * per-vehicle pass it fades the back buffer while transitioning or paused, restores the
 * full-screen default viewport, and draws the fps counter, the round timer and a HUD chosen by
 * ScreenManager.options.NumberOfPlayers. That HUD ranks players by comparing scores and stacks
 * their score lines around the screen centre. The fields opacity, opacityAddition and frameCounter
 * are shared with the rest of the class and change on every call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace TellaNo
{
    partial class GamePlayScreen : GameScreen
    {
        #region Draw
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Draw(GameTime gameTime)
        {

            //this sets the viewport to full screen - its only important to do this if the previous draw function changes the viewport and you want to start the drawing process with full view
            this.ScreenManager.GraphicsDevice.Viewport = defaultViewport;

            //clear the backbuffer
            ScreenManager.GraphicsDevice.Clear(Color.Black);

            // change the opacity around between 0f and 0.75f - this is for edges of the screen related to health and death stuffs
            if ((opacity > 0.75f) || (opacity < 0.0f))
            {
                // The sign of the step flips once opacity has left the 0 to 0.75 band, which makes
                // the value ping-pong. Because the test runs before the add, opacity can overshoot
                // by up to one step each way. With a step of s it can reach 0.75 plus s before
                // turning back, and it can dip slightly below zero at the bottom of the swing.
                opacityAddition *= -1;
            }
            // The step is applied once per Draw call rather than scaled by gameTime. The speed of
            // the pulse therefore follows the frame rate. The value is read only by the low-health
            // tint further down.
            opacity += opacityAddition;

            // origins at the centre of each texture for rotating and scaling around it
            Vector2 kamikazeOrigin = new Vector2(kamikazeTexture.Width / 2, kamikazeTexture.Height / 2);
            // Width / 2 is integer division done before the conversion to float. An odd texture
            // width of 129 gives an origin X of 64, not 64.5. The same holds for the other origins
            // here.
            Vector2 boomOrigin = new Vector2(boomTexture.Width / 2, boomTexture.Height / 2);
            // This origin is the texture centre, so the kill text rotates and scales about its
            // middle while staying centred on the viewport.
            Vector2 playerkillOrigin = new Vector2(playerkillTexture.Width / 2, playerkillTexture.Height / 2);
            // This origin is used only for the centred reticule and hitmarker. The enemy markers
            // in the inner loop are placed with a fixed 32-pixel offset instead.
            Vector2 targetOrigin = new Vector2(targetTexture.Width / 2, targetTexture.Height / 2);
            
            //DRAW THE 3D SHIZ!
           //for every vehicle - setup a screen and draw the objects for that vehicle
           foreach (Vehicle viewer in VehicleList)
           {
                // This is reset to white for each viewer. The inner loop overwrites it with the
                // colour of the last player it marks, and viewerColor below starts from whatever
                // value it ends with.
                Color hitmarkerColor = Color.White;

                // DrawVehicles receives this viewer's viewport and camera as arguments. It runs
                // before the device viewport is switched on the next line, so it cannot rely on
                // the device viewport already being set.
                DrawVehicles(viewer.viewport, viewer.camera, viewer);

                // Every 3D and sprite draw below for this viewer is clipped to this split-screen
                // region. Sprite coordinates such as viewport.Width / 2 are measured from the
                // region's top-left corner, so the centre of each player's view is computed from
                // that player's own viewport size.
                ScreenManager.GraphicsDevice.Viewport = viewer.viewport;

                //draw the planet
                ScreenManager.Planet.Draw(ScreenManager.GraphicsDevice, viewer.camera.viewMatrix, viewer.camera.projectionMatrix,viewer.wireFrame,0);
                // The explosion uses the same view and projection as the planet and is drawn after
                // it within the same viewport.
                ScreenManager.explosion.Draw(ScreenManager.GraphicsDevice, viewer.camera.viewMatrix, viewer.camera.projectionMatrix);

                ///for every vehicle in the vehicle list act accordingly
                foreach(Vehicle vehicle in VehicleList)
                {
                    // draw NPC's bullets
                    DrawBullets(viewer.camera, vehicle.bulletList);

                    // draw the trail if the plane is alive
                    if (vehicle.currentState != vehicle.deadState)
                    {
                        // draw the trail using the list here
                        DrawTrail(viewer.camera, vehicle.trailList);
                    }

                    // if the target is another vehicle and they're currently alive
                    if (vehicle != viewer && vehicle.currentState == vehicle.aliveState)
                    {
                        // convert the target's world position into a position on this vehicle's screen
                        Vector2 enemyTarget = ConvertToScreenPosition(vehicle.position ,viewer.camera, viewer.viewport);

                        // The marker colour identifies the player being marked, and it is the same
                        // colour that player sees on their own reticule. If a vehicle matches none
                        // of player1 to player4, it keeps the colour from the previous match in
                        // this viewer's pass, or white if there was none.
                        if (vehicle == player1)
                        {
                            hitmarkerColor = Color.Red;
                        }

                        // These four checks are separate ifs rather than else-ifs. A reference
                        // that matched more than one player field would take the colour of the
                        // last match.
                        if (vehicle == player2)
                        {
                            hitmarkerColor = Color.SandyBrown;
                        }
                        
                        if (vehicle == player3)
                        {
                            hitmarkerColor = Color.Blue;
                        }

                        if (vehicle == player4)
                        {
                            hitmarkerColor = Color.YellowGreen;
                        }

                        // The blend state is switched to additive only around this marker batch.
                        // Opaque is restored after End so that later 3D draws in this loop start
                        // from opaque blending again.
                        ScreenManager.GraphicsDevice.BlendState = BlendState.Additive;
                        // Each marked vehicle gets its own Begin/End pair. A viewer with three
                        // live opponents therefore issues three small batches here.
                        ScreenManager.SpriteBatch.Begin();
                        // The 32-pixel offset on both axes moves the top-left corner so that a
                        // 64-pixel-square texture is centred on the projected point. For example,
                        // a target projected to (400, 300) is drawn from (368, 268), relative to
                        // this viewer's viewport.
                        ScreenManager.SpriteBatch.Draw(targetTexture, new Vector2(enemyTarget.X - 32, enemyTarget.Y - 32), hitmarkerColor);
                        ScreenManager.SpriteBatch.End();
                        ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;
                    }

                }

                //fun spritey shiny effects
                ScreenManager.GraphicsDevice.BlendState = BlendState.Additive;
                // All overlays for this viewer share one additive batch, which is ended after the
                // hitmarker. Queueing them together avoids a Begin/End pair per overlay.
                ScreenManager.SpriteBatch.Begin();

                // if the boom text state is active then draw the boom
                if (viewer.currentTextState == viewer.boomTextState)
                {
                    // The sprite is centred in the viewport because its origin is the texture
                    // centre. textRotation and textScale come from the viewer's text animation, so
                    // the pop spins and grows about its middle. A layer depth of 1 does not
                    // reorder anything under the default deferred sort used by Begin().
                    ScreenManager.SpriteBatch.Draw(boomTexture, new Vector2(viewer.viewport.Width / 2, viewer.viewport.Height / 2), null, Color.White, viewer.textRotation, boomOrigin, viewer.textScale, seffect, 1f);
                }

                // same for kamikaze state
                if (viewer.currentTextState == viewer.kamikazeTextState)
                {
                    // The kamikaze text uses the same rotation, scale and texture-centre origin as
                    // the boom text, with the kamikaze texture.
                    ScreenManager.SpriteBatch.Draw(kamikazeTexture, new Vector2(viewer.viewport.Width / 2, player1.viewport.Height / 2), null, Color.White, viewer.textRotation, kamikazeOrigin, viewer.textScale, seffect, 1f);
                }
                
                // yep same effect
                if (viewer.currentTextState == viewer.killTextState)
                {
                    // currentTextState holds a single state object, so at most one of these three
                    // text pops matches per frame. Each comparison is made against the viewer's
                    // own state instances.
                    ScreenManager.SpriteBatch.Draw(playerkillTexture, new Vector2(viewer.viewport.Width / 2, viewer.viewport.Height / 2), null, Color.White, viewer.textRotation, playerkillOrigin, viewer.textScale, seffect, 1f);
                }
                
                // if the player's health is 25 or below, draw the tex across the edge of the screen, but make it transparent 
                if (viewer.health <= 25)
                {
                    // Multiplying Color.Red by opacity scales all four channels. At opacity 0.5
                    // the tint is roughly half-strength red with half alpha. Under additive
                    // blending this washes a pulsing red over the whole viewport. A health value
                    // of exactly 25 already triggers the tint.
                    ScreenManager.SpriteBatch.Draw(dyingTexture, new Rectangle(0, 0, viewer.viewport.Width, viewer.viewport.Height), Color.Red * opacity);
                }

                // This starts from hitmarkerColor, so a viewer that is none of the four players
                // uses the last marker colour chosen during its own pass.
                Color viewerColor = hitmarkerColor;

                // The viewer's own reticule and hitmarker take that player's colour. This matches
                // the colour the other players see on that player's target marker.
                if (viewer == player1)
                {
                    viewerColor = Color.Red;
                }

                if (viewer == player2)
                {
                    viewerColor = Color.SandyBrown;
                }

                if (viewer == player3)
                {
                    viewerColor = Color.Blue;
                }

                if (viewer == player4)
                {
                    viewerColor = Color.YellowGreen;
                }

                // draw the targeting reticule in thirdPerson mode
                if(viewer.thirdPerson && viewer.currentState == viewer.aliveState)
                {
                    // The reticule appears only in third-person view while the viewer is alive. It
                    // is drawn at scale 0.5 about the texture centre, so a 64-pixel texture
                    // becomes a 32-pixel ring in the middle of the viewport.
                    ScreenManager.SpriteBatch.Draw(targetTexture, new Vector2(viewer.viewport.Width / 2, viewer.viewport.Height / 2), null, viewerColor, 0f, targetOrigin,0.5f, seffect, 0f);
                }
                  
                // draw the hitmarker if the hitmarker bool is flipped
                if (viewer.hitmarker)
                {
                    // This uses the same texture and centre as the reticule but at scale 0.8, so a
                    // hit shows a larger ring around it. It is drawn whenever hitmarker is set,
                    // including in first person or while dead.
                    ScreenManager.SpriteBatch.Draw(targetTexture, new Vector2(viewer.viewport.Width / 2, viewer.viewport.Height / 2), null, viewerColor, 0f, targetOrigin, 0.8f, seffect, 0f);
                }

                // End flushes every overlay queued for this viewer. It must come before the blend
                // state is reset, and before the next viewer's viewport is applied.
                ScreenManager.SpriteBatch.End();
                // Opaque is restored so that the next viewer's 3D pass, or the full-screen work
                // after the loop, does not inherit additive blending.
                ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;
            }
            
            //fade the screen as appropriate if it's paused
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // pauseAlpha / 2 picks a point between the transition fade and full black. With
                // TransitionAlpha 1 and pauseAlpha 1 the result is Lerp(0, 1, 0.5) = 0.5, a half
                // fade. While transitioning with TransitionAlpha 0.4 and no pause, it is Lerp(0.6,
                // 1, 0) = 0.6.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);
                // This runs after every split-screen view has been drawn, so the fade darkens all
                // of them at once. The HUD drawn below stays unfaded.
                ScreenManager.FadeBackBufferToBlack(alpha);
            }            

                //set the cameras viewport to full screen for HUD
                ScreenManager.GraphicsDevice.Viewport = defaultViewport;

                //count the frame and build the fps text
                frameCounter++;
                // frameRate is not recomputed here. Draw only increments frameCounter, and the
                // text shows whatever value frameRate currently holds.
                string fps = string.Format("fps: {0}", frameRate);

                string time;

                // if the current time duration is not 0, display the remaining seconds
                if (timer.CurrentDuration != 0)
                {
                    // The text shows the seconds remaining. CurrentDuration is truncated to int
                    // before the subtraction, so with MaxTime 120 and CurrentDuration 37.8 the
                    // display reads 120 - 37 = 83. The value can go negative if CurrentDuration
                    // exceeds MaxTime.
                    time = string.Format("{0}", MaxTime - (int)timer.CurrentDuration);
                } 
                // else don't draw the time
                else
                {
                    // An empty string is drawn when the duration is exactly 0, so no timer appears
                    // before the timer has any duration.
                    time = "";
                }

                // The HUD batch uses SpriteBatch defaults. The viewport is now full screen, so
                // every position below is in whole-screen pixels.
                ScreenManager.SpriteBatch.Begin();

                // The fps text is drawn twice: first in black one pixel down and right, then in
                // colour at (32, 32). The black copy shows as a drop shadow behind the coloured
                // one.
                ScreenManager.SpriteBatch.DrawString(font, fps, new Vector2(33, 33), Color.Black);
                ScreenManager.SpriteBatch.DrawString(font, fps, new Vector2(32, 32), Color.SandyBrown);
                
                // The timer uses the same shadow trick. Black is drawn at (Width / 2, 20) and the
                // coloured copy one pixel up and left. The string starts at the horizontal
                // midpoint rather than being centred on it.
                ScreenManager.SpriteBatch.DrawString(font, time, new Vector2(defaultViewport.Width / 2, 20), Color.Black);
                ScreenManager.SpriteBatch.DrawString(font, time, new Vector2((defaultViewport.Width / 2) - 1, 19), Color.SandyBrown);

                ScreenManager.SpriteBatch.End();

                // if there is 1 player display a HUD
                if (this.ScreenManager.options.NumberOfPlayers == 1)
                {
                    // The single-player HUD shows only health, with no score line. The text starts
                    // at the horizontal midpoint, 50 pixels above the bottom edge, and uses
                    // HUDFont1 in player 1's red.
                    string oneScore = "Player 1 Health :" + player1.health;

                    ScreenManager.SpriteBatch.Begin();
                    ScreenManager.SpriteBatch.DrawString(HUDFont1, oneScore, new Vector2(defaultViewport.Width / 2, defaultViewport.Height - 50), Color.Red);
                    ScreenManager.SpriteBatch.End();
                }

                #region HUD
                #region 2 players  
                // if there are 2 players draw a HUD
                    if (this.ScreenManager.options.NumberOfPlayers == 2)
                    {
                        // These strings are rebuilt on every frame from the current score and
                        // health, so the display always matches the latest values.
                        string twoScores1 = "Player 1 Score : " + player1.score;
                        string twoHealth1 = "Player 1 Health :" + player1.health;

                        string twoScores2 = "Player 2 Score : " + player2.score;
                        string twoHealth2 = "Player 2 Health :" + player2.health;

                        ScreenManager.SpriteBatch.Begin();
                        // Player 1's health sits 50 pixels above the horizontal middle, near the
                        // bottom of the top half. Player 2's health sits 50 pixels above the
                        // bottom of the screen. Both are 50 pixels in from the left.
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, twoHealth1, new Vector2(50, (defaultViewport.Height / 2) - 50), Color.Red);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, twoHealth2, new Vector2(50, defaultViewport.Height - 50), Color.SandyBrown);

                        // In a tie, player 1's score goes on the upper row at Height / 2 - 25 and
                        // player 2's on the lower row at Height / 2. Both rows start 120 pixels
                        // left of centre.
                        if (player1.score == player2.score)
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                        }

                        // When player 1 leads, the layout is the same as for a tie. For scores of
                        // 7 and 4, player 1 is on the upper row.
                        if (player1.score > player2.score)
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                        }

                        // When player 2 leads, the rows swap. For scores of 3 and 5, player 2
                        // moves up to Height / 2 - 25 and player 1 drops to Height / 2.
                        if (player1.score < player2.score)
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, twoScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                        }

                        // Exactly one of the three comparisons above holds for any pair of scores,
                        // so two score lines are drawn per frame.
                        ScreenManager.SpriteBatch.End();
                    }
                #endregion
                #region 3 players
                // same for 3 players
                    if (this.ScreenManager.options.NumberOfPlayers == 3)
                    {
                        // The three-player HUD follows the same pattern with three health corners
                        // and three score rows. The rows sit at Height / 2 - 50, -25 and 0,
                        // highest score first, and tied players go in player-number order.
                        string threeScores1 = "Player 1 Score : " + player1.score;
                        string threeHealth1 = "Player 1 Health : " + player1.health;

                        string threeScores2 = "Player 2 Score : " + player2.score;
                        string threeHealth2 = "Player 2 Health : " + player2.health;

                        string threeScores3 = "Player 3 Score : " + player3.score;
                        string threeHealth3 = "Player 3 Health : " + player3.health;

                        ScreenManager.SpriteBatch.Begin();

                        // Player 1's health is at the bottom-left of the top half, player 2's 200
                        // pixels in from the right edge at the same height, and player 3's at the
                        // bottom-left of the screen.
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, threeHealth1, new Vector2(100, (defaultViewport.Height / 2) - 50), Color.Red);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, threeHealth2, new Vector2(defaultViewport.Width - 200, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, threeHealth3, new Vector2(100, defaultViewport.Height - 50), Color.Blue);

                        // All three are tied, so the order is by player number. Scores of 2, 2, 2
                        // put players 1, 2 and 3 at -50, -25 and 0.
                        if (player1.score == player2.score && player2.score == player3.score && player1.score == player3.score)
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Players 1 and 2 tie above player 3. Scores of 5, 5, 1 keep player 1 on
                        // top, then player 2, then player 3.
                        if ((player1.score == player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Players 1 and 3 tie above player 2. Scores of 4, 1, 4 give player 1 at
                        // -50, player 3 at -25 and player 2 at 0.
                        if ((player1.score == player3.score) && (player3.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                        }

                        // Player 1 leads and player 2 is at least level with player 3. Scores of
                        // 6, 3, 3 or 6, 4, 2 both order the rows 1, 2, 3 from the top.
                        if ((player1.score > player2.score) && (player1.score > player3.score) && (player2.score >= player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Player 1 leads and the other two tie. Scores of 8, 2, 2 put player 1 on
                        // top and then players 2 and 3 by number.
                        if ((player1.score > player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Player 1 leads, then player 2, then player 3. Scores of 9, 5, 1 give
                        // rows 1, 2, 3.
                        if ((player1.score > player2.score) && (player1.score > player3.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Player 1 leads, then player 3, then player 2. Scores of 9, 1, 5 put
                        // player 3 at -25 and player 2 at 0.
                        if ((player1.score > player2.score) && (player1.score > player3.score) && (player2.score < player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                        }

                        // Players 2 and 3 tie above player 1. Scores of 2, 6, 6 give player 2 at
                        // -50, player 3 at -25 and player 1 at 0.
                        if ((player2.score == player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                        }

                        // Player 2 leads, then player 1, then player 3. Scores of 4, 7, 1 put
                        // player 2 at -50, player 1 at -25 and player 3 at 0.
                        if ((player2.score > player1.score) && (player1.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Player 2 leads and players 1 and 3 tie below. Scores of 3, 7, 3 put
                        // player 2 on top, then player 1, then player 3.
                        if ((player2.score > player1.score) && (player1.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // This tests the same ordering of player 2 over player 1 over player 3,
                        // with the same row positions as that earlier case.
                        if ((player2.score > player1.score) && (player1.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Blue);
                        }

                        // Player 2 leads, then player 3, then player 1. Scores of 1, 9, 4 give
                        // player 2 at -50, player 3 at -25 and player 1 at 0.
                        if ((player2.score > player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                        }

                        // Player 3 leads, then player 1, then player 2. Scores of 5, 2, 8 put
                        // player 3 at -50, player 1 at -25 and player 2 at 0.
                        if ((player3.score > player1.score) && (player1.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                        }

                        // Player 3 leads and players 1 and 2 tie. Scores of 3, 3, 6 put player 3
                        // on top, then player 1, then player 2.
                        if ((player3.score > player1.score) && (player1.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                        }

                        // Player 3 leads, then player 2, then player 1. Scores of 1, 4, 9 fill the
                        // rows top to bottom as 3, 2, 1.
                        if ((player3.score > player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                        }

                        // Player 3 leads over a tie between players 2 and 1. The rows are the same
                        // as in the case of player 3 over players 1 and 2 tied, with player 1
                        // above player 2.
                        if ((player3.score > player2.score) && (player2.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores2, new Vector2((defaultViewport.Width / 2) - 120, defaultViewport.Height / 2), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, threeScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                        }

                        // The conditions above cover every ordering of three scores, so at least
                        // one block has queued the three score lines before this End.
                        ScreenManager.SpriteBatch.End();

                    }
                #endregion
                #region 4 players
                    // The four-player HUD puts health labels at the bottom of each quarter and a
                    // column of four score rows starting 120 pixels left of centre. Each if below
                    // tests one ordering of the four scores and places the rows, highest first, at
                    // Height / 2 - 50, -25, 0 and +25, with tied players in player-number order.
                    // The ifs are independent, and rows are drawn by whichever blocks' conditions
                    // hold this frame.
                    if (this.ScreenManager.options.NumberOfPlayers == 4)
                    {
                        // All eight strings are rebuilt on every frame, so the labels reflect
                        // scores and health changed during this frame's update.
                        string fourScores1 = "Player 1 Score : " + player1.score;
                        string fourHealth1 = "Player 1 Health : " + player1.health;

                        string fourScores2 = "Player 2 Score : " + player2.score;
                        string fourHealth2 = "Player 2 Health : " + player2.health;

                        string fourScores3 = "Player 3 Score : " + player3.score;
                        string fourHealth3 = "Player 3 Health : " + player3.health;

                        string fourScores4 = "Player 4 Score : " + player4.score;
                        string fourHealth4 = "Player 4 Health : " + player4.health;

                        ScreenManager.SpriteBatch.Begin();

                        // Player 1's health is at the left of the top half and player 2's at its
                        // right, both 50 pixels above the middle. Players 3 and 4 take the same
                        // left and right spots 50 pixels above the bottom.
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, fourHealth1, new Vector2(50, (defaultViewport.Height / 2) - 50), Color.Red);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, fourHealth2, new Vector2(defaultViewport.Width - 200, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, fourHealth3, new Vector2(50, defaultViewport.Height - 50), Color.Blue);
                        ScreenManager.SpriteBatch.DrawString(HUDFont1, fourHealth4, new Vector2(defaultViewport.Width - 200, defaultViewport.Height - 50), Color.YellowGreen);

                        // All four are tied, so the order is by player number. Scores of 3, 3, 3,
                        // 3 put players 1 to 4 at -50, -25, 0 and +25.
                        if ((player1.score == player2.score) && (player2.score == player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads and the other three tie. Scores of 6, 2, 2, 2 put player
                        // 1 at -50, then players 2, 3 and 4 by number.
                        if ((player1.score > player2.score) && (player2.score == player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads, player 2 is second, and players 3 and 4 tie for last.
                        // Scores of 9, 5, 1, 1 keep the rows in order 1, 2, 3, 4.
                        if ((player1.score > player2.score) && (player2.score > player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Strict order 1 > 2 > 3 > 4. Scores of 9, 6, 3, 0 place the rows 1, 2, 3,
                        // 4 from top to bottom.
                        if ((player1.score > player2.score) && (player2.score > player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads, players 2 and 3 tie, and player 4 is last. Scores of 8,
                        // 4, 4, 1 keep rows 1, 2, 3, 4.
                        if ((player1.score > player2.score) && (player2.score == player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 1 > 2 > 4 > 3. Scores of 9, 7, 3, 5 put player 4 at 0 and player 3
                        // at +25, below players 1 and 2.
                        if ((player1.score > player2.score) && (player2.score > player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 1 > 3 > 2 > 4. Scores of 9, 4, 6, 1 put player 3 at -25 and player
                        // 2 at 0, with player 4 at +25.
                        if ((player1.score > player3.score) && (player3.score > player2.score) && (player2.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 1 > 3 > 4 > 2. Scores of 9, 1, 6, 3 put player 3 at -25, player 4
                        // at 0 and player 2 at +25.
                        if ((player1.score > player3.score) && (player3.score > player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 1 > 4 > 2 > 3. Scores of 9, 4, 1, 6 put player 4 at -25, player 2
                        // at 0 and player 3 at +25.
                        if ((player1.score > player4.score) && (player4.score > player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 1 > 4 > 3 > 2. Scores of 9, 1, 4, 6 put player 4 at -25, player 3
                        // at 0 and player 2 at +25.
                        if ((player1.score > player4.score) && (player4.score > player3.score) && (player3.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 1 and 2 tie above a tie between 3 and 4. Scores of 5, 5, 2, 2
                        // keep rows 1, 2, 3, 4 by player number within each tie.
                        if ((player1.score == player2.score) && (player2.score > player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 2 tie, then player 3 ahead of player 4. Scores of 7, 7, 3,
                        // 1 keep rows 1, 2, 3, 4.
                        if ((player1.score == player2.score) && (player2.score > player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests the same ordering as player 1 over player 2 over a 3–4 tie,
                        // and uses the same rows 1, 2, 3, 4.
                        if ((player1.score > player2.score) && (player2.score > player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests player 1 leading a three-way tie again, and places the rows
                        // 1, 2, 3, 4 as before.
                        if ((player1.score > player2.score) && (player2.score == player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 2 tie above a tie between 4 and 3. Scores of 6, 6, 1, 1
                        // keep rows 1, 2, 3, 4.
                        if ((player1.score == player2.score) && (player2.score > player4.score) && (player4.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 2 tie, then 4 ahead of 3. Scores of 6, 6, 1, 3 put player
                        // 4 at 0 and player 3 at +25.
                        if ((player1.score == player2.score) && (player2.score > player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Player 1 leads, players 2 and 4 tie, and player 3 is last. Scores of 8,
                        // 4, 1, 4 put player 2 at -25, player 4 at 0 and player 3 at +25.
                        if ((player1.score > player2.score) && (player2.score == player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Player 1 leads, player 2 is second, and players 4 and 3 tie. Scores of
                        // 8, 5, 2, 2 keep rows 1, 2, 3, 4.
                        if ((player1.score > player2.score) && (player2.score > player4.score) && (player4.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads and players 2, 4 and 3 tie. Scores of 7, 3, 3, 3 keep
                        // rows 1, 2, 3, 4.
                        if ((player1.score > player2.score) && (player2.score == player4.score) && (player4.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 3 tie above a tie of 2 and 4. Scores of 5, 2, 5, 2 put
                        // player 3 at -25, player 2 at 0 and player 4 at +25.
                        if ((player1.score == player3.score) && (player3.score > player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 3 tie, then 2 ahead of 4. Scores of 6, 3, 6, 1 put player
                        // 3 at -25, player 2 at 0 and player 4 at +25.
                        if ((player1.score == player3.score) && (player3.score > player2.score) && (player2.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads, players 3 and 2 tie, and player 4 is last. Scores of 8,
                        // 4, 4, 1 keep rows 1, 2, 3, 4 since player 2 precedes player 3.
                        if ((player1.score > player3.score) && (player3.score == player2.score) && (player2.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 1 > 3 > 2 = 4. Scores of 9, 2, 5, 2 put player 3 at -25, then
                        // players 2 and 4 at 0 and +25.
                        if ((player1.score > player3.score) && (player3.score > player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads and the other three tie. Scores of 4, 1, 1, 1 keep rows
                        // 1, 2, 3, 4.
                        if ((player1.score > player3.score) && (player3.score == player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 3 tie above a tie of 4 and 2. Scores of 5, 2, 5, 2 put
                        // player 3 second, then player 2, then player 4.
                        if ((player1.score == player3.score) && (player3.score > player4.score) && (player4.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 3 tie, then 4 ahead of 2. Scores of 6, 1, 6, 3 put player
                        // 4 at 0 and player 2 at +25.
                        if ((player1.score == player3.score) && (player3.score > player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 1 > 3 > 4 = 2. Scores of 9, 2, 5, 2 put player 3 at -25, player 2
                        // at 0 and player 4 at +25.
                        if ((player1.score > player3.score) && (player3.score > player4.score) && (player4.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 1 leads and players 3, 4 and 2 tie. Scores of 5, 0, 0, 0 keep
                        // rows 1, 2, 3, 4.
                        if ((player1.score > player3.score) && (player3.score == player4.score) && (player4.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 4 tie above a tie of 2 and 3. Scores of 6, 2, 2, 6 put
                        // player 4 at -25, player 2 at 0 and player 3 at +25.
                        if ((player1.score == player4.score) && (player4.score > player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 1 and 4 tie, then 2 ahead of 3. Scores of 6, 3, 1, 6 put player
                        // 4 second, player 2 third and player 3 last.
                        if ((player1.score == player4.score) && (player4.score > player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Player 1 leads, players 4 and 2 tie, and player 3 is last. Scores of 8,
                        // 4, 1, 4 put player 2 at -25, player 4 at 0 and player 3 at +25.
                        if ((player1.score > player4.score) && (player4.score == player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 1 > 4 > 2 = 3. Scores of 9, 2, 2, 5 put player 4 at -25, then
                        // players 2 and 3 at 0 and +25.
                        if ((player1.score > player4.score) && (player4.score > player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Player 1 leads and players 4, 2 and 3 tie. Scores of 3, 1, 1, 1 keep
                        // rows 1, 2, 3, 4.
                        if ((player1.score > player4.score) && (player4.score == player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 1 and 4 tie above a tie of 3 and 2. Scores of 4, 1, 1, 4 put
                        // player 4 at -25, player 2 at 0 and player 3 at +25.
                        if ((player1.score == player4.score) && (player4.score > player3.score) && (player3.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 1 and 4 tie, then 3 ahead of 2. Scores of 6, 1, 3, 6 put player
                        // 4 at -25, player 3 at 0 and player 2 at +25.
                        if ((player1.score == player4.score) && (player4.score > player3.score) && (player3.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 2, 3 and 4 tie above player 1. Scores of 0, 4, 4, 4 put players
                        // 2, 3 and 4 at -50, -25 and 0, and player 1 at +25.
                        if ((player2.score == player3.score) && (player3.score == player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Players 2 and 3 tie, then 4, then 1. Scores of 1, 7, 7, 3 put player 2
                        // on top, player 3 at -25, player 4 at 0 and player 1 last.
                        if ((player2.score == player3.score) && (player3.score > player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 2 > 3 > 4 = 1. Scores of 2, 9, 5, 2 put player 2 at -50, player 3
                        // at -25, player 1 at 0 and player 4 at +25.
                        if ((player2.score > player3.score) && (player3.score > player4.score) && (player4.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 2 leads and players 3, 4 and 1 tie. Scores of 1, 6, 1, 1 put
                        // player 2 on top, then players 1, 3 and 4 by number.
                        if ((player2.score > player3.score) && (player3.score == player4.score) && (player4.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 3 = 4 > 1. Scores of 1, 8, 4, 4 put player 3 at -25, player 4
                        // at 0 and player 1 at +25.
                        if ((player2.score > player3.score) && (player3.score == player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 2 > 3 > 4 > 1. Scores of 0, 9, 6, 3 give rows 2, 3, 4, 1 from the
                        // top.
                        if ((player2.score > player3.score) && (player3.score > player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 2 > 1 > 3 > 4. Scores of 6, 9, 3, 0 put player 2 at -50 and player
                        // 1 at -25, then players 3 and 4.
                        if ((player2.score > player1.score) && (player1.score > player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 1 > 4 > 3. Scores of 6, 9, 0, 3 give rows 2, 1, 4, 3.
                        if ((player2.score > player1.score) && (player1.score > player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 2 > 4 > 1 > 3. Scores of 3, 9, 0, 6 put player 4 at -25, player 1
                        // at 0 and player 3 at +25.
                        if ((player2.score > player4.score) && (player4.score > player1.score) && (player1.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 2 > 4 > 3 > 1. Scores of 0, 9, 3, 6 give rows 2, 4, 3, 1.
                        if ((player2.score > player4.score) && (player4.score > player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 2 > 3 > 1 > 4. Scores of 3, 9, 6, 0 give rows 2, 3, 1, 4.
                        if ((player2.score > player3.score) && (player3.score > player1.score) && (player1.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests 2 > 3 > 4 = 1 again, with player 1 placed above player 4 at 0
                        // and +25.
                        if ((player2.score > player3.score) && (player3.score > player4.score) && (player4.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests 2 > 3 = 4 > 1 again, with the same rows 2, 3, 4, 1.
                        if ((player2.score > player3.score) && (player3.score == player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Players 2 and 3 tie above a tie of 4 and 1. Scores of 1, 5, 5, 1 put
                        // player 1 at 0 and player 4 at +25.
                        if ((player2.score == player3.score) && (player3.score > player4.score) && (player4.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 2 and 3 tie above a tie of 1 and 4. Scores of 2, 6, 6, 2 give
                        // rows 2, 3, 1, 4.
                        if ((player2.score == player3.score) && (player3.score > player1.score) && (player1.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 3 = 1 > 4. Scores of 4, 8, 4, 1 put player 1 at -25 and player
                        // 3 at 0, since player 1 comes first in the tie.
                        if ((player2.score > player3.score) && (player3.score == player1.score) && (player1.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests the 2 = 3 > 1 = 4 ordering again and draws rows 2, 3, 1, 4.
                        if ((player2.score == player3.score) && (player3.score > player1.score) && (player1.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 2 and 3 tie, then 1 ahead of 4. Scores of 3, 7, 7, 1 give rows
                        // 2, 3, 1, 4.
                        if ((player2.score == player3.score) && (player3.score > player1.score) && (player1.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 1 > 3 = 4. Scores of 5, 8, 1, 1 put player 1 at -25, then
                        // players 3 and 4 at 0 and +25.
                        if ((player2.score > player1.score) && (player1.score > player3.score) && (player3.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 1 = 3 > 4. Scores of 4, 9, 4, 0 give rows 2, 1, 3, 4.
                        if ((player2.score > player1.score) && (player1.score == player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 2 and 1 tie above a tie of 4 and 3. Scores of 5, 5, 1, 1 keep
                        // rows 1, 2, 3, 4.
                        if ((player2.score == player1.score) && (player1.score > player4.score) && (player4.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 2 and 1 tie, then 4 ahead of 3. Scores of 5, 5, 1, 3 put player
                        // 4 at 0 and player 3 at +25.
                        if ((player2.score == player1.score) && (player1.score > player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Players 2 and 4 tie above a tie of 1 and 3. Scores of 1, 5, 1, 5 give
                        // rows 2, 4, 1, 3.
                        if ((player2.score == player4.score) && (player4.score > player1.score) && (player1.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 2 and 4 tie, then 1 ahead of 3. Scores of 3, 7, 1, 7 give rows
                        // 2, 4, 1, 3.
                        if ((player2.score == player4.score) && (player4.score > player1.score) && (player1.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 2 and 4 tie above a tie of 3 and 1. Scores of 2, 6, 2, 6 put
                        // player 1 at 0 and player 3 at +25.
                        if ((player2.score == player4.score) && (player4.score > player3.score) && (player3.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 2 and 4 tie, then 3 ahead of 1. Scores of 1, 7, 3, 7 give rows
                        // 2, 4, 3, 1.
                        if ((player2.score == player4.score) && (player4.score > player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 2 > 4 = 3 > 1. Scores of 0, 9, 4, 4 put player 3 at -25 and player
                        // 4 at 0, with player 1 last.
                        if ((player2.score > player4.score) && (player4.score == player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Players 3 and 4 tie, then 1 ahead of 2. Scores of 3, 1, 7, 7 give rows
                        // 3, 4, 1, 2.
                        if ((player3.score == player4.score) && (player4.score > player1.score) && (player1.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Player 3 leads and players 4, 1 and 2 tie. Scores of 2, 2, 8, 2 put
                        // player 3 on top, then players 1, 2 and 4.
                        if ((player3.score > player4.score) && (player4.score == player1.score) && (player1.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 4 tie, then 2 ahead of 1. Scores of 1, 3, 7, 7 give rows
                        // 3, 4, 2, 1.
                        if ((player3.score == player4.score) && (player4.score > player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 3 and 4 tie above a tie of 2 and 1. Scores of 2, 2, 6, 6 give
                        // rows 3, 4, 1, 2.
                        if ((player3.score == player4.score) && (player4.score > player2.score) && (player2.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 3 > 4 = 2 > 1. Scores of 0, 4, 9, 4 put player 2 at -25 and player
                        // 4 at 0, with player 1 last.
                        if ((player3.score > player4.score) && (player4.score == player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 3 > 4 > 1 > 2. Scores of 3, 0, 9, 6 give rows 3, 4, 1, 2.
                        if ((player3.score > player4.score) && (player4.score > player1.score) && (player1.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 3 > 4 > 2 > 1. Scores of 0, 3, 9, 6 give rows 3, 4, 2, 1.
                        if ((player3.score > player4.score) && (player4.score > player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 3 > 1 > 2 > 4. Scores of 6, 3, 9, 0 give rows 3, 1, 2, 4.
                        if ((player3.score > player1.score) && (player1.score > player2.score) && (player2.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 3 > 1 > 4 > 2. Scores of 6, 0, 9, 3 give rows 3, 1, 4, 2.
                        if ((player3.score > player1.score) && (player1.score > player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 3 > 2 > 1 > 4. Scores of 3, 6, 9, 0 give rows 3, 2, 1, 4.
                        if ((player3.score > player2.score) && (player2.score > player1.score) && (player1.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 3 > 2 > 4 > 1. Scores of 0, 6, 9, 3 give rows 3, 2, 4, 1.
                        if ((player3.score > player2.score) && (player2.score > player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // This tests 3 = 4 over a 1–2 tie again and uses the same rows 3, 4, 1, 2.
                        if ((player3.score == player4.score) && (player4.score > player1.score) && (player1.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // This tests 3 = 4 > 2 > 1 again and uses the same rows 3, 4, 2, 1.
                        if ((player3.score == player4.score) && (player4.score > player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 3 and 2 tie above a tie of 1 and 4. Scores of 1, 5, 5, 1 put
                        // player 2 at -50 and player 3 at -25 by player number.
                        if ((player3.score == player2.score) && (player2.score > player1.score) && (player1.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 2 tie, then 1 ahead of 4. Scores of 3, 7, 7, 0 give rows
                        // 2, 3, 1, 4.
                        if ((player3.score == player2.score) && (player2.score > player1.score) && (player1.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 2 tie above a tie of 4 and 1. Scores of 2, 6, 6, 2 give
                        // rows 2, 3, 1, 4.
                        if ((player3.score == player2.score) && (player2.score > player4.score) && (player4.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 2 tie, then 4 ahead of 1. Scores of 0, 7, 7, 3 give rows
                        // 2, 3, 4, 1.
                        if ((player3.score == player2.score) && (player2.score > player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 3 > 2 = 4 > 1. Scores of 0, 4, 9, 4 put player 2 at -25, player 4
                        // at 0 and player 1 at +25.
                        if ((player3.score > player2.score) && (player2.score == player4.score) && (player4.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 3 > 1 > 2 = 4. Scores of 5, 1, 9, 1 put player 1 at -25, then
                        // players 2 and 4 at 0 and +25.
                        if ((player3.score > player1.score) && (player1.score > player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Player 3 leads and players 1, 2 and 4 tie. Scores of 2, 2, 7, 2 give
                        // rows 3, 1, 2, 4.
                        if ((player3.score > player1.score) && (player1.score == player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // This tests 3 > 1 > 2 = 4 again and uses the same rows 3, 1, 2, 4.
                        if ((player3.score > player1.score) && (player1.score > player2.score) && (player2.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 3 > 1 = 2 > 4. Scores of 4, 4, 8, 0 give rows 3, 1, 2, 4.
                        if ((player3.score > player1.score) && (player1.score == player2.score) && (player2.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 1 tie above a tie of 4 and 2. Scores of 6, 1, 6, 1 put
                        // player 1 on top, player 3 at -25, player 2 at 0 and player 4 at +25.
                        if ((player3.score == player1.score) && (player1.score > player4.score) && (player4.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Players 3 and 1 tie, then 4 ahead of 2. Scores of 6, 0, 6, 3 give rows
                        // 1, 3, 4, 2.
                        if ((player3.score == player1.score) && (player1.score > player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Player 4 leads and players 1, 2 and 3 tie. Scores of 1, 1, 1, 5 put
                        // player 4 at -50, then players 1, 2 and 3 by number.
                        if ((player4.score > player1.score) && (player1.score == player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 1 > 2 > 3. Scores of 6, 3, 0, 9 give rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score > player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 1 > 2 = 3. Scores of 5, 1, 1, 9 give rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score > player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 1 > 3 = 2. Scores of 5, 2, 2, 8 again give rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score > player3.score) && (player3.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 2 > 1 > 3. Scores of 3, 6, 0, 9 give rows 4, 2, 1, 3.
                        if ((player4.score > player2.score) && (player2.score > player1.score) && (player1.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 2 > 3 > 1. Scores of 0, 6, 3, 9 give rows 4, 2, 3, 1.
                        if ((player4.score > player2.score) && (player2.score > player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 3 > 1 > 2. Scores of 3, 0, 6, 9 give rows 4, 3, 1, 2.
                        if ((player4.score > player3.score) && (player3.score > player1.score) && (player1.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 3 > 2 > 1. Scores of 0, 3, 6, 9 give rows 4, 3, 2, 1, with
                        // player 1 at +25.
                        if ((player4.score > player3.score) && (player3.score > player2.score) && (player2.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 3 > 2 = 1. Scores of 1, 1, 5, 9 put player 1 at 0 and player 2
                        // at +25.
                        if ((player4.score > player3.score) && (player3.score > player2.score) && (player2.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 3 > 1 = 2. Scores of 2, 2, 6, 9 give rows 4, 3, 1, 2.
                        if ((player4.score > player3.score) && (player3.score > player1.score) && (player1.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 2 > 1 = 3. Scores of 1, 5, 1, 9 give rows 4, 2, 1, 3.
                        if ((player4.score > player2.score) && (player2.score > player1.score) && (player1.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 4 > 2 > 3 = 1. Scores of 2, 6, 2, 9 give rows 4, 2, 1, 3.
                        if ((player4.score > player2.score) && (player2.score > player3.score) && (player3.score == player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // This tests 4 > 1 > 2 = 3 again and draws rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score > player2.score) && (player2.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // This tests 4 > 1 > 3 = 2 again and draws rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score > player3.score) && (player3.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 3 > 4 > 1 = 2. Scores of 1, 1, 9, 5 give rows 3, 4, 1, 2.
                        if ((player3.score > player4.score) && (player4.score > player1.score) && (player1.score == player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Order 4 > 2 = 3 > 1. Scores of 0, 5, 5, 9 give rows 4, 2, 3, 1.
                        if ((player4.score > player2.score) && (player2.score == player3.score) && (player3.score > player1.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 3 > 2 > 1 = 4. Scores of 1, 5, 9, 1 put player 1 at 0 and player 4
                        // at +25.
                        if ((player3.score > player2.score) && (player2.score > player1.score) && (player1.score == player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 4 > 1 = 3. Scores of 1, 9, 1, 5 give rows 2, 4, 1, 3.
                        if ((player2.score > player4.score) && (player4.score > player1.score) && (player1.score == player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.YellowGreen);
                        }

                        // Players 1, 3 and 4 tie above player 2. Scores of 4, 0, 4, 4 give rows 1,
                        // 3, 4, 2.
                        if ((player1.score == player3.score) && (player3.score == player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 4 > 1 = 3 > 2. Scores of 4, 0, 4, 8 give rows 4, 1, 3, 2.
                        if ((player4.score > player1.score) && (player1.score == player3.score) && (player3.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Order 3 > 1 = 4 > 2. Scores of 4, 0, 8, 4 give rows 3, 1, 4, 2.
                        if ((player3.score > player1.score) && (player1.score == player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Players 1, 2 and 4 tie above player 3. Scores of 3, 3, 0, 3 give rows 1,
                        // 2, 4, 3.
                        if ((player1.score == player2.score) && (player2.score == player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 4 > 1 = 2 > 3. Scores of 4, 4, 0, 8 give rows 4, 1, 2, 3.
                        if ((player4.score > player1.score) && (player1.score == player2.score) && (player2.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // Players 1, 2 and 3 tie above player 4. Scores of 5, 5, 5, 1 keep rows 1,
                        // 2, 3, 4.
                        if ((player1.score == player2.score) && (player2.score == player3.score) && (player3.score > player4.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.YellowGreen);
                        }

                        // Order 2 > 1 = 4 > 3. Scores of 4, 8, 0, 4 give rows 2, 1, 4, 3.
                        if ((player2.score > player1.score) && (player1.score == player4.score) && (player4.score > player3.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 1 > 3 = 4 > 2. Scores of 8, 0, 4, 4 give rows 1, 3, 4, 2.
                        if ((player1.score > player3.score) && (player3.score == player4.score) && (player4.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.YellowGreen);
                        }

                        // Order 4 > 1 > 3 > 2. Scores of 6, 0, 3, 9 give rows 4, 1, 3, 2.
                        if ((player4.score > player1.score) && (player1.score > player3.score) && (player3.score > player2.score))
                        {
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores1, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 25), Color.Red);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores2, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) + 25), Color.SandyBrown);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores3, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2)), Color.Blue);
                            ScreenManager.SpriteBatch.DrawString(HUDFont1, fourScores4, new Vector2((defaultViewport.Width / 2) - 120, (defaultViewport.Height / 2) - 50), Color.YellowGreen);
                        }

                        // All score lines queued by the matching blocks above are flushed here in
                        // one batch.
                        ScreenManager.SpriteBatch.End();
                    }
                #endregion
                #region Health
                // This runs while the full-screen default viewport is still set, so each
                // hudRectangle is read in whole-screen pixels rather than relative to a player's
                // split-screen region.
                ScreenManager.SpriteBatch.Begin();
                foreach (Vehicle vehicle in VehicleList)
                {
                    // The red hud texture is drawn only for vehicles in first-person view.
                    // Third-person vehicles get the centred reticule in their own viewport
                    // instead.
                    if (!vehicle.thirdPerson)
                    {
                        // The texture is stretched to fill hudRectangle and tinted red, drawn with
                        // default blending on top of the score and health text.
                        ScreenManager.SpriteBatch.Draw(hud, vehicle.hudRectangle, Color.Red);
                    }
                }

                ScreenManager.SpriteBatch.End();
                #endregion
                #endregion

                // This is called last, after every viewport, overlay and HUD draw, so anything the
                // base class renders appears above them.
                base.Draw(gameTime);
            
        }
        #endregion
    }
}
