/*
 * Drives one player's ship on each update. It picks the gamepad for player 1 to 4 and moves the
 * ship along its local velocity. It turns the ship from stick input plus a small automatic
 * correction relative to the world origin, and steps a state machine through Alive, Crashing,
 * LeavingAtmosphere and Dead. Whatever the state, Update then folds the frame's rotation deltas
 * into the orientation and rebuilds the world matrix the model is drawn with. LoadContent must run
 * before Update, since the model and bounding sphere it creates are used there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace TellaNo
{
    class Lancer : Vehicle
    {
        LancerModel ship;

        InputState inputState = new InputState();
        Matrix pitchRotation = Matrix.Identity;

        double radialDistance;
        double projectedForwardVectorLength;
        double projectedRightVectorLength;

        /// <summary>
        /// Counts updates spent dead before respawning.
        /// </summary>
        int deathTimer;
        /// <summary>
        /// Counts updates spent in the LeavingAtmosphere state.
        /// </summary>
        int atmosphereTimer;

        /// <summary>
        /// Velocity in the ship's own frame; negative Z is forward, so -60 is cruise speed and -160
        /// the boost limit.
        /// </summary>
        Vector3 speed = new Vector3(0, 0, -60);
       

        /// <summary>
        /// Fall offset that builds up while crashing; it is cleared on respawn.
        /// </summary>
        Vector3 downVector = Vector3.Zero;

        public Lancer(Vector3 spawnpoint, int p, Quaternion SpawnRotation)
        {

            player = p;
           
            spawn = spawnpoint;
            position = spawn;
            spawnRotation = SpawnRotation;
            rotation = spawnRotation;

            fullHealth = 50;
            health = fullHealth;
        }


        public override void LoadContent(GraphicsDevice g)
        {
            base.LoadContent(g);
            ship = new LancerModel(g,player);
            // The bounding sphere comes from the model, so it exists only after this call.
            boundingSphere = ship.boundingSphere;
        }

        public override void Update(GameTime gameTime)
        {
            float roll = 0;
            float pitch = 0;
            float yaw = 0;

            base.Update(gameTime);

            // Any player number outside 1 to 4 leaves gamePad at its previous state.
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

            // Milliseconds is the whole-millisecond part of the frame time, so a 16.7 ms frame
            // gives 0.016 times gameSpeed.
            moveSpeed = (gameTime.ElapsedGameTime.Milliseconds / 1000.0f) * gameSpeed;

            oldPosition = position;

            float timeDifference = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000.0f;
            // Doubling makes full stick roll turn at 2 rad/s, which is about 0.033 rad per update
            // at 60 updates per second.
            timeDifference *= 2;

            // Set before the move, so the sphere sits at the position from the start of this
            // update.
            boundingSphere.Center = position;




            if (currentState == ShipState.Alive)
            {
                float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
                //movement direction
                velocity = Vector3.Transform(speed, rotation);


                //calculating new displacement
                newDisplacement = position + time * velocity;

                // Position was advanced with the old speed before speed changes here, and the
                // acceleration chosen below only takes effect on the next update.
                newVelocity = speed + time * new Vector3(0, 0, acceleration);

                //Set new position/velocity

                position = newDisplacement;
                speed = newVelocity;


                // Holding B while slower than the -160 limit accelerates forward at 20 units/s².
                // Once B is released, speed decays back toward -60 at the same rate, so going from
                // -160 to -60 takes 5 seconds.
                if (gamePad.Buttons.B == ButtonState.Pressed && speed.Z > -160)
                {
                    boosting = true;
                    acceleration = -20f;
                }
                else if (speed.Z < -60)
                {
                    acceleration = 20f;
                    boosting = false;
                }
                else
                {
                    acceleration = 0;
                }



                // Distance from the origin, compared below with the distances reached one unit
                // along the ship's forward and right axes.
                radialDistance = Vector3.Distance(position, Vector3.Zero);
                // find vectors to tranform
                Vector3 modifiedForwardVector = position + Vector3.Transform(new Vector3(0, 0, -1), rotation);
                Vector3 modifiedRightVector = position + Vector3.Transform(new Vector3(1, 0, 0), rotation);

                //get the vector lengths from origin
                projectedForwardVectorLength = Vector3.Distance(modifiedForwardVector, Vector3.Zero);
                projectedRightVectorLength = Vector3.Distance(modifiedRightVector, Vector3.Zero);


                naturalPitchRotation = Quaternion.Identity;

                //turning movement
                if (gamePad.ThumbSticks.Right.X > 0)
                {
                    roll += timeDifference;
                }

                if (gamePad.ThumbSticks.Right.X < 0)
                {
                    roll -= timeDifference;
                }

                if (gamePad.ThumbSticks.Left.Y < 0)
                {

                    pitch += timeDifference;

                }

                if (gamePad.ThumbSticks.Left.Y > 0)
                {
                    // Pitching with the stick pushed up runs at two thirds of the rate for pulling
                    // it down.
                    pitch -= timeDifference / 1.5f;

                }

                if (gamePad.ThumbSticks.Left.X > 0)
                {
                    // Yaw turns at one fifth of the roll rate.
                    yaw += timeDifference / 5f;
                }

                if (gamePad.ThumbSticks.Left.X < 0)
                {
                    yaw -= timeDifference / 5f;
                }


                // For a unit axis r, |p + r| > |p| holds exactly when p·r > -0.5. When the right
                // axis passes that test, the ship rolls back by 0.02 rad per update, or by 0.005
                // while the player is rolling. Otherwise it rolls the other way by 0.01, and
                // pitches by -0.005 rad when the forward axis passes the same test.
                if (projectedRightVectorLength > radialDistance && gamePad.ThumbSticks.Right.X == 0)
                {
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), 0.02f);
                }
                else if (projectedRightVectorLength > radialDistance)
                {
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), 0.005f);
                }
                else
                {
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), -0.01f);
                    if (projectedForwardVectorLength > radialDistance)
                    {
                        naturalPitchRotation = Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), -0.005f);
                    }
                }



                // Keyboard
                KeyboardState keyboardState = Keyboard.GetState();

                //perspective    
                if (gamePad.Buttons.RightShoulder == ButtonState.Pressed)
                {
                    // Comparing with the previous pad state toggles the view only on the update
                    // the button goes down, not on every update it is held.
                    if (oldGamePadState.Buttons.RightShoulder != ButtonState.Pressed)
                    {
                        if (thirdPerson == true)
                        {
                            thirdPerson = false;
                        }
                        else
                        {
                            thirdPerson = true;
                        }
                    }
                }

                // wireframe           
                if (gamePad.Buttons.LeftShoulder == ButtonState.Pressed)
                {
                    if (oldGamePadState.Buttons.LeftShoulder != ButtonState.Pressed)
                    {
                        if (wireFrame == true)
                        {
                            wireFrame = false;
                        }
                        else
                        {
                            wireFrame = true;
                        }
                    }
                }



                oldKeyboardState = keyboardState;
                // These are refreshed only while alive, so button edges are judged against the
                // last alive update.
                oldGamePadState = gamePad;

            }
            else if (currentState == ShipState.Crashing)
            {

                float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
                //movement direction
                newVelocity = Vector3.Transform(speed, rotation);

                // Gravity
                downVector += gravityVector / (100 + (speed.Z / 2));


                //Set new position/velocity

                position -= downVector;
                 position += newVelocity * time;

                 //rotate to create crash feel
                 if (roll < 0.5f)
                 {
                     roll += 0.05f;
                 }
                 if (pitch < 0.5f)
                 { 
                     pitch += 0.01f;
                 }
    

            }
            else if(currentState == ShipState.LeavingAtmosphere)
             {
                 
                 // The ship keeps flying for 120 updates, about two seconds at 60 per second,
                 // before it is marked Dead.
                 if (atmosphereTimer < 120)
                 {
                     float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
                     //movement direction
                     newVelocity = Vector3.Transform(speed, rotation);

                    

                     //Set new position/velocity

                     position += newVelocity * time;

                     //rotate to create crash feel
                     if (roll < 0.5f)
                     {
                         roll += 0.05f;
                     }

                     atmosphereTimer++;
                 }
                 else
                 {
                     currentState = ShipState.Dead;
                     atmosphereTimer = 0;
                 }
             
             
             }

            // This is a separate check, so an update that sets Dead above also runs this block at
            // once.
            if (currentState == ShipState.Dead)
            {
                // Reset velocity
                speed = new Vector3(0, 0, -60);
                // Display Explosion for 1 seconds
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

            //create additional rotation from roll pitch yaw changes
            additionalRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), roll) * //roll
                Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), pitch) * //pitch
                Quaternion.CreateFromAxisAngle(new Vector3(0, -1, 0), yaw); //yaw

            //combine all additional rotations with current rotation
            rotation *= (naturalPitchRotation * naturalRollRotation * additionalRotation);

            // Scale, then rotate, then translate, which is the usual order for XNA's row-vector
            // matrices.
            worldMatrix = Matrix.CreateScale(scale) * Matrix.CreateFromQuaternion(rotation) *
                    Matrix.CreateTranslation(position);

            



            // The model draws with this matrix, so it is set only after the orientation and
            // position are final.
            ship.world = worldMatrix;
        }

       


        public override void Draw(GraphicsDevice graphicsDevice, Camera camera)
        {
             // This calls the base draw class and passes in the required information
            base.Draw(graphicsDevice, camera);
            // This is the specific draw code for the Lancer
            // All information was captured above from the base class to this class
            ship.Draw(graphicsDevice, camera.viewMatrix, camera.projectionMatrix);

        }

        public override void ScoreBoardDraw(GraphicsDevice graphicsDevice,Matrix viewMatrix, Matrix projectionMatrix)
        {
            // Here the model is drawn before the base call, the reverse of the order in Draw.
            ship.Draw(graphicsDevice,viewMatrix, projectionMatrix);
            base.ScoreBoardDraw(graphicsDevice, viewMatrix, projectionMatrix);
        }
    }
}
