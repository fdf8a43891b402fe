#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
#endregion

namespace TellaNo
{
    /// <summary>
    /// A heavy ship with 150 health that cruises at a base speed of 20 along its local -Z, boosts
    /// up to 80, pulls its own roll and pitch back toward level each frame, and runs through crash,
    /// atmosphere-exit and death states until it respawns.
    /// </summary>
    class Juggernaut : Vehicle
    {
        #region Fields
        InputState inputState = new InputState();
        Matrix pitchRotation = Matrix.Identity;
        /// <summary>
        /// Forward speed sits in Z and is negative because local forward is -Z; -20 is the cruise
        /// speed that boosting and braking settle back to.
        /// </summary>
        Vector3 speed = new Vector3(0, 0, -20);
        Vector3 downVector = Vector3.Zero;
        JuggernautModel ship;

        double radialDistance;
        double projectedForwardVectorLength;
        double projectedRightVectorLength;

        int deathTimer;
        int atmosphereTimer;
#endregion

        #region Initialization
        public Juggernaut(Vector3 spawnpoint, int p, Quaternion SpawnRotation)
        {
            player = p;

            spawn = spawnpoint;
            position = spawn;

            spawnRotation = SpawnRotation;
            rotation = spawnRotation;

            fullHealth = 150;
            health = fullHealth;
        }

        public override void LoadContent(GraphicsDevice g)
        {
            base.LoadContent(g);

            ship = new JuggernautModel(g, player);
            boundingSphere = ship.boundingSphere;
        }
        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime)
        {
            float rollRate = 0.0f;
            float pitchRate = 0.0f;
            float yawRate = 0.0f;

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


            // Milliseconds holds only the whole-millisecond part of the frame time, so this can
            // differ slightly from the fractional elapsed value below.
            moveSpeed = gameTime.ElapsedGameTime.Milliseconds / 1000.0f * gameSpeed;

            oldPosition = position;

            float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000.0f;

            // Doubled so that the stick rates below work out to one, two-thirds or one times the
            // frame time; at 60 fps, elapsed is about 0.033 and elapsed / 2 is about 0.017 radians
            // per frame.
            elapsed *= 2;

            boundingSphere.Center = position;


            if (currentState == ShipState.Alive)
            {
                float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Local speed is turned into world space, so thrust always follows the ship's
                // current facing.
                velocity = Vector3.Transform(speed, rotation);

                newDisplacement = position + seconds * velocity;
                newVelocity = speed + seconds * new Vector3(0, 0, acceleration);

                // Update our ship position and whatnot.

                position = newDisplacement;
                // Position is moved with last frame's velocity before the new acceleration is
                // chosen, so a change in boost shows up one frame late.
                speed = newVelocity;

                // Speed is negative, so "speed.Z > -80" means slower than 80; negative
                // acceleration speeds the ship up until it reaches that cap.
                if (gamePad.Buttons.B == ButtonState.Pressed && speed.Z > -80)
                {
                    acceleration = -20.0f;
                    boosting = true;

                }
                else if (speed.Z < -20)
                {
                    // Once boost ends, positive acceleration brings speed back toward -20; because
                    // it is applied each frame, it can go slightly past -20 before the zero branch
                    // holds it.
                    acceleration = 20.0f;
                    boosting = false;
                }
                else
                {
                    acceleration = 0.0f;
                }



                //These are some vector and length calculations we will be using in the roll and pitch code. 
                radialDistance = Vector3.Distance(position, Vector3.Zero);
                // These are points one unit ahead of and to the right of the ship. Comparing their
                // distance from the origin with the ship's own distance shows which way the ship
                // leans relative to the sphere's surface.
                Vector3 projectedForwardVector = position + Vector3.Transform(new Vector3(0, 0, -1), rotation);
                Vector3 projectedRightVector = position + Vector3.Transform(new Vector3(1, 0, 0), rotation);
                projectedForwardVectorLength = Vector3.Distance(projectedForwardVector, Vector3.Zero);
                projectedRightVectorLength = Vector3.Distance(projectedRightVector, Vector3.Zero);
                /* Now the way I've done the roll and pitch, that the ship rolls over
                   itself when we make a hard turn, and pitches to the left/right when we turn. */
                naturalPitchRotation = Quaternion.Identity;

                if (gamePad.ThumbSticks.Right.X > 0)
                {
                    rollRate += elapsed / 2;
                }

                if (gamePad.ThumbSticks.Right.X < 0)
                {
                    rollRate -= elapsed / 2;
                }

                if (gamePad.ThumbSticks.Left.Y < 0)
                {
                    pitchRate += elapsed / 2;
                }

                if (gamePad.ThumbSticks.Left.Y > 0)
                {
                    pitchRate -= elapsed / 3;
                }

                if (gamePad.ThumbSticks.Left.X > 0)
                {
                    yawRate += elapsed / 3;
                }

                if (gamePad.ThumbSticks.Left.X < 0)
                {
                    yawRate -= elapsed / 3;
                }

                /* So, suppose the projected up vector (Xa) goes to the right on the screen, as seen
                * by the player meaning that the ship is no longer upright. This means we are 
                * turning left or right and we need to stablize the roll. So we check to see if the
                * right vector of the ship is the same length as radius. If it is, even projections 
                * mean that the ship is right side up( assuming we aren't pitching downwards )*/

                if (projectedRightVectorLength > radialDistance)
                {
                    //make the ship rotate around its z axis until it's even.
                    if (gamePad.ThumbSticks.Right.X == 0)
                    {
                        //make the ship rotate like crazy if we are not turning.
                        naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), .02f);
                    }
                    else //incorporate the turn into the speed at which we correct our roll
                    {
                        naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), .005f);
                    }
                }
                else
                {
                    // When the right side is not tilted outward, the ship rolls back the other way
                    // at 0.01 per frame, so it swings around level rather than stopping exactly on
                    // it.
                    naturalRollRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), -.01f);

                    if (projectedForwardVectorLength > radialDistance)
                    {
                        naturalPitchRotation = Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), -.005f);
                    }
                }
                
                KeyboardState keys = Keyboard.GetState();
                 // Acts only on the first frame the button is pressed, by checking the pad state
                 // saved last frame, so holding the button toggles once.
                 if (gamePad.Buttons.RightShoulder == ButtonState.Pressed)
                    if (oldGamePadState.Buttons.RightShoulder != ButtonState.Pressed)
                        if (thirdPerson == true)
                           thirdPerson = false; // this is in Vehicle.cs
                        else
                           thirdPerson = true;

                if (gamePad.Buttons.LeftShoulder == ButtonState.Pressed)
                    if (oldGamePadState.Buttons.LeftShoulder != ButtonState.Pressed)
                        if (wireFrame == true)
                            wireFrame = false; // this is in Vehicle.cs
                        else
                            wireFrame = true;

                // These saved states are written only while Alive, so a shoulder button held
                // through death can toggle again right after respawn.
                oldKeyboardState = keys;
                oldGamePadState = gamePad;
            }

            //If the ship is crashing to the ground well we'll do some fun things, like spin it around while it's falling.
            if (currentState == ShipState.Crashing)
            {
                float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

                newVelocity = Vector3.Transform(speed, rotation);

                // Fall speed builds up every frame; a faster (more negative) forward speed makes
                // the divisor smaller and the fall steeper. At speed -20 the divisor is 70, and at
                // -80 it is 40.
                downVector += gravityVector / (100.0f + speed.Z / 2 - 20);

                position -= downVector;
                position += newVelocity * seconds;

                // rollRate and pitchRate start at zero each frame, so during a crash they always
                // end up as 0.05 and 0.01, a fixed spin per frame.
                if (rollRate < .5f)
                    rollRate += .05f;
                if (pitchRate < .5f)
                    pitchRate += .01f;
            }
            if (currentState == ShipState.LeavingAtmosphere)
            {
                // Counted in frames rather than seconds: after 120 updates the ship is marked
                // Dead.
                if (atmosphereTimer < 120)
                {
                    float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

                    newVelocity = Vector3.Transform(speed, rotation);

                    position += newVelocity * seconds;

                    if (rollRate < .5f)
                        rollRate += .05f;

                    atmosphereTimer++;
                }
                else
                {
                    currentState = ShipState.Dead;
                    atmosphereTimer = 0;
                }
            }
            //if the ship is dead we respawn it after 60 frames. 
            if (currentState == ShipState.Dead)
            {
                // Resetting speed here means a boost still active when the ship died is not
                // carried into the respawn.
                speed = new Vector3(0, 0 ,-20);

                // The check uses > rather than ==, so the ship waits 61 Dead frames before it
                // respawns.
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
            // Rotations are applied after every state's block, so crash spin and the natural roll
            // or pitch from the last Alive frame keep acting while the ship is Crashing or Dead.
            additionalRotation = Quaternion.CreateFromAxisAngle(new Vector3(0, 0, -1), rollRate) * Quaternion.CreateFromAxisAngle(new Vector3(1, 0, 0), pitchRate) * Quaternion.CreateFromAxisAngle(new Vector3(0, -1, 0), yawRate);
            rotation *= naturalPitchRotation * naturalRollRotation * additionalRotation;        
            worldMatrix = Matrix.CreateScale(scale) * Matrix.CreateFromQuaternion(rotation) * Matrix.CreateTranslation(position);
            ship.world = worldMatrix;
        }

        public override void Draw(GraphicsDevice graphicsDevice, Camera camera)
        {
            base.Draw(graphicsDevice, camera);

            ship.Draw(graphicsDevice, camera.viewMatrix, camera.projectionMatrix);
        }

        public override void ScoreBoardDraw(GraphicsDevice graphicsDevice, Matrix viewMatrix, Matrix projectionMatrix)
        {
            ship.Draw(graphicsDevice, viewMatrix, projectionMatrix);
            base.ScoreBoardDraw(graphicsDevice, viewMatrix, projectionMatrix);
        }
        #endregion
    }
}
