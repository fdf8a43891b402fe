/*
 * Flies a player's helicopter around a planet centred on the origin. Each Update reads that
 * player's gamepad and checks whether points one unit ahead and one unit to the right are farther
 * from the centre than the ship is. From that it applies small pitch and roll corrections so the
 * ship follows the curve. Stick input moves the ship in its local frame. Update also handles the
 * crashing fall and the respawn delay while dead, toggles third-person and wireframe modes on
 * fresh button presses, and finally writes the world matrix into the model. LoadContent has to run
 * before Update or Draw, because it creates that model.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace TellaNo
{
    class Helicopter: Vehicle
    {
        /// <summary>
        /// Created in LoadContent; Update writes its world matrix and both draw methods render it.
        /// </summary>
        HelicopterModel helicopter;
        /// <summary>
        /// Set to rotation only on frames where the left stick is fully centred; otherwise it keeps
        /// its last value.
        /// </summary>
        public Quaternion visualRotation = Quaternion.Identity;
        public Quaternion additionalVisualRotation = Quaternion.Identity;
        /// <summary>
        /// Ship's distance from the origin, which is the planet centre; the projected lengths below
        /// are compared against it.
        /// </summary>
        double radialDistance;
        double projectedForwardVectorLength, projectedRightVectorLength, visualProjectedForwardVectorLength, visualProjectedRightVectorLength;

        /// <summary>
        /// Counts Update calls spent in the Dead state before respawning.
        /// </summary>
        int deathTimer;

        /// <summary>
        /// Accumulated fall per frame while crashing; it is reset to zero on respawn.
        /// </summary>
        Vector3 downVector = Vector3.Zero;
        
        /// <summary>
        /// p must be 1 to 4 to select a gamepad in Update; any other value leaves gamePad unread
        /// there.
        /// </summary>
        public Helicopter(Vector3 spawnpoint, int p, Quaternion SpawnRotation)
        {
            player = p;
            spawn = spawnpoint;
            position = spawn;

            spawnRotation = SpawnRotation;
            rotation = spawnRotation;

            fullHealth = 200;
            health = fullHealth;
        }

        public override void LoadContent(GraphicsDevice g)
        {
            base.LoadContent(g);
            helicopter = new HelicopterModel(g, player);
            // Only the centre is changed afterwards; Update moves it to the ship's position every
            // frame.
            boundingSphere = helicopter.boundingSphere;
           
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            

            if (player == 1)
            {
                gamePad = GamePad.GetState(PlayerIndex.One);
            }
            if (player == 2)
            {
                gamePad = GamePad.GetState(PlayerIndex.Two);
            }
            if (player == 3)
            {
                gamePad = GamePad.GetState(PlayerIndex.Three);
            }
            if (player == 4)
            {
                gamePad = GamePad.GetState(PlayerIndex.Four);
            }

            //keep track of old position
            oldPosition = position;
            
            //set up the position and bounding sphere
            boundingSphere.Center = position;
            // Uses the integer millisecond component of the frame time, so a 16.7 ms frame gives
            // 0.016 times gameSpeed.
            moveSpeed = (((float)gameTime.ElapsedGameTime.Milliseconds) / 1000) * gameSpeed;

            float timeDifference = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000; //frame rate speed constant



            // At 60 frames per second this turns about 0.0167 into 0.025, so a sideways stick
            // turns 0.0125 radians per frame.
            timeDifference *= 1.5f;

            //get the radius of the planet
            radialDistance = Vector3.Distance(position, Vector3.Zero);
            // The distance is truncated to whole units.
            distanceToCentre = (int)radialDistance;


            //vectors for rotation
            float rotationVectorX = 0;
            // Never changed after this, so the X-axis factor in the visual rotation is always the
            // identity.
            float rotationVectorZ = 0;



            // In any other state these correction fields keep their last values, and they are
            // still applied in the rotation step below.
            if (currentState == ShipState.Alive)
            {
                //project the position to the direction that the ship is going
                Vector3 forwardPosition = position + Vector3.Transform(new Vector3(0, 0, -1), rotation);
                // Points one unit along the ship's local forward (-Z) and local right (+X) axes.
                Vector3 rightPosition = position + Vector3.Transform(new Vector3(1, 0, 0), rotation);

                // Computed exactly like the two points above, so the visual lengths always equal
                // the non-visual ones.
                Vector3 visualForwardPosition = position + Vector3.Transform(new Vector3(0, 0, -1), rotation);
                Vector3 visualRightPosition = position + Vector3.Transform(new Vector3(1, 0, 0), rotation);



                //project a vector outwards
                projectedForwardVectorLength = Vector3.Distance(forwardPosition, Vector3.Zero);
                projectedRightVectorLength = Vector3.Distance(rightPosition, Vector3.Zero);

                 visualProjectedForwardVectorLength= Vector3.Distance(visualForwardPosition, Vector3.Zero);
                 visualProjectedRightVectorLength = Vector3.Distance(visualRightPosition, Vector3.Zero);

                // If the forward point is farther from the centre than the ship, the ship turns
                // 0.005 radians about its local X axis, which tips the forward axis toward local
                // -Y; otherwise there is no pitch change.
                if (projectedForwardVectorLength > radialDistance)
                {
                    naturalPitchRotation = Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), -0.005f);
                }
                else
                {
                    naturalPitchRotation = Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), 0);
                }

                // Unlike pitch there is no neutral branch, so every live frame the ship rolls
                // 0.005 radians one way or the other.
                if (projectedRightVectorLength > radialDistance)
                {
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), 0.005f);
                }
                else
                {
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), -0.005f);
                }

                //====CONTROLLER INPUT==================================================================
                //for the gamepad
                //x is sideways on the left stick
                if (gamePad.ThumbSticks.Left.X > 0)
                {
                    rotationVectorX += timeDifference / 2;
                }

                if (gamePad.ThumbSticks.Left.X < 0)
                {
                    rotationVectorX -= timeDifference / 2;
                }
                // Forward speed comes in bands: 0 to 0.3 gives 0.3 units, 0.3 to 0.6 gives 0.6,
                // above 0.6 gives 1, and any backward tilt gives 0.5. A value of exactly 0.3 or
                // 0.6 falls into none of these branches, and none of the amounts are scaled by
                // frame time.
                if (gamePad.ThumbSticks.Left.Y > 0 && gamePad.ThumbSticks.Left.Y < .3f)
                {
                    position += Vector3.Transform(new Vector3(0, 0, -.3f), rotation);
                }
                else if (gamePad.ThumbSticks.Left.Y > 0.3f && gamePad.ThumbSticks.Left.Y < 0.6f)
                {
                    position += Vector3.Transform(new Vector3(0, 0, -.6f), rotation);
                }
                else if (gamePad.ThumbSticks.Left.Y > 0.6f)
                {
                    position += Vector3.Transform(new Vector3(0, 0, -1f), rotation);
                }
                else if (gamePad.ThumbSticks.Left.Y < 0)
                {
                    position += Vector3.Transform(new Vector3(0, 0, .5f), rotation);
                }
                // The right stick moves the ship along its local up axis: 0.2 units when pushed
                // past 0.5, otherwise 0.1, with the same amounts downward.
                if (gamePad.ThumbSticks.Right.Y > 0.5)
                {
                    position += Vector3.Transform(new Vector3(0, 0.2f, 0), rotation);
                }
                else if (gamePad.ThumbSticks.Right.Y > 0)
                {
                    position += Vector3.Transform(new Vector3(0, 0.1f, 0), rotation);
                }
                else if (gamePad.ThumbSticks.Right.Y < -0.5)
                {
                    position -= Vector3.Transform(new Vector3(0, 0.2f, 0), rotation);
                }
                else if (gamePad.ThumbSticks.Right.Y < 0)
                {
                    position -= Vector3.Transform(new Vector3(0, 0.1f, 0), rotation);
                }
            }

            

            // downVector grows by gravityVector/100 every frame and the whole of it is subtracted,
            // so the fall speeds up. After three frames the total drop is (1+2+3) times
            // gravityVector/100.
            if (currentState == ShipState.Crashing)
            {
                downVector += gravityVector / 100;
                position -= downVector;
            }

            if (currentState == ShipState.Dead)
            {
                // The counter goes from 0 to 61 in 61 frames, so respawn happens on the 62nd Dead
                // frame.
                if (deathTimer > 60)
                {
                    Respawn();
                    currentState = ShipState.Alive;
                    deathTimer = 0;
                    downVector = Vector3.Zero;
                }
                else
                {
                    deathTimer++;
                }
            }

            //Get The Rotation - and quaternion necessary
            additionalRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, -1, 0),
                                                      rotationVectorX);

            // Because rotationVectorZ is zero, this equals a yaw of rotationVectorX about -Y.
            additionalVisualRotation = Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), rotationVectorZ) * Quaternion.CreateFromAxisAngle(new Vector3(0, -1, 0), rotationVectorX);

             //- - - - - rotate the overall entity rotation- - - - - - - - -
            rotation *= additionalRotation * naturalPitchRotation * naturalRollRotation ;

            
            // Fires only when both left-stick axes are exactly zero.
            if (gamePad.ThumbSticks.Left.Y == 0 && gamePad.ThumbSticks.Left.X == 0)
            {
                visualRotation = rotation;
            }
            
            
            //do keyboard input in case
            KeyboardState keyboardState = Keyboard.GetState();
            if (thirdPerson)
            {
                // A toggle needs a press this frame and none the previous frame, so holding Tab or
                // the right shoulder flips the mode only once.
                if ((keyboardState.IsKeyDown(Keys.Tab) && oldKeyboardState.IsKeyUp(Keys.Tab)) || (gamePad.Buttons.RightShoulder == ButtonState.Pressed && oldGamePadState.Buttons.RightShoulder != ButtonState.Pressed))
                {
                    thirdPerson = false;
                }

            }
            else
            {
                if ((keyboardState.IsKeyDown(Keys.Tab) && oldKeyboardState.IsKeyUp(Keys.Tab)) || (gamePad.Buttons.RightShoulder == ButtonState.Pressed && oldGamePadState.Buttons.RightShoulder != ButtonState.Pressed))
                {
                    thirdPerson = true;
                }
            }

            if (wireFrame)
            {
                // The same edge test as above, using W or the left shoulder for wireframe.
                if ((keyboardState.IsKeyDown(Keys.W) && oldKeyboardState.IsKeyUp(Keys.W)) || (gamePad.Buttons.LeftShoulder == ButtonState.Pressed && oldGamePadState.Buttons.LeftShoulder != ButtonState.Pressed))
                {
                    wireFrame = false;
                }
            }
            else
            {
                if ((keyboardState.IsKeyDown(Keys.W) && oldKeyboardState.IsKeyUp(Keys.W)) || (gamePad.Buttons.LeftShoulder == ButtonState.Pressed && oldGamePadState.Buttons.LeftShoulder != ButtonState.Pressed))
                {
                    wireFrame = true;
                }
            }

            // Saved last so that next frame's edge tests compare against this frame's input.
            oldKeyboardState = keyboardState;
            oldGamePadState = gamePad;


            // The scale is applied in model space, then the rotation, then the translation to the
            // ship's position.
            worldMatrix = Matrix.CreateScale(scale) *
                Matrix.CreateFromQuaternion(rotation) *
                Matrix.CreateTranslation(position);
            helicopter.world = worldMatrix;
        }


        public override void Draw(GraphicsDevice graphicsDevice, Camera camera)
        {
            helicopter.Draw(graphicsDevice, camera.viewMatrix, camera.projectionMatrix);
        }

        /// <summary>
        /// Draws with the matrices the caller supplies instead of a camera, then lets the base
        /// class add its own drawing.
        /// </summary>
        public override void ScoreBoardDraw(GraphicsDevice graphicsDevice, Matrix viewMatrix, Matrix projectionMatrix)
        {
            helicopter.Draw(graphicsDevice, viewMatrix, projectionMatrix);
            base.ScoreBoardDraw(graphicsDevice, viewMatrix, projectionMatrix);
        }
    }
}
