/*
 * Gives a ship per-frame behaviour on top of a physics object: a narrow targeting frustum along
 * its facing, a gravity vector pointing out from the origin, a switch to the LeavingAtmosphere
 * state when it strays too far out, and a timed spin-and-grow animation for on-screen text. Update
 * is meant to run every frame and refreshes only the keyboard state, so UpdateBullets depends on
 * the caller filling in gamePad. The bullet and trail lists grow through UpdateBullets and
 * UpdateTrail, and they shrink through UpdateBulletPosition and the trail length cap. Respawn
 * restores the spawn position, the spawn rotation and full health.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace TellaNo
{
    //Vehicle Base Class
    class Vehicle : PhysicsObject
    {
        public enum ShipState { Alive, Crashing, LeavingAtmosphere, Dead };
        /// <summary>
        /// When this is anything other than NoText, Update plays the timed spin-and-scale animation
        /// using textRotation and textScale.
        /// </summary>
        public enum TextState { NoText, KamikazeKill, PlayerKill, Boom};

        //Public Instance Variables
        public float gameSpeed = 1.0f;
        public bool wireFrame;
        public bool boosting;
        public bool thirdPerson = true;
        public int player;

        public KeyboardState keys;
        public KeyboardState oldKeyboardState;
        public GamePadState gamePad;
        public GamePadState oldGamePadState;

        public Viewport viewport;
        public Camera camera;

        public Rectangle hudRectangle;
        public float moveSpeed;
        public int health;
        public int fullHealth;
        public int score;
        public Vector3 spawn;
        public Quaternion spawnRotation;

        public ShipState currentState;
        public ShipState crashingState = ShipState.Crashing;
        public ShipState aliveState = ShipState.Alive;
        public ShipState deadState = ShipState.Dead;
        public ShipState leavingAtmosphereState = ShipState.LeavingAtmosphere;

        public TextState currentTextState;
        public TextState noTextState = TextState.NoText;
        public TextState kamikazeTextState = TextState.KamikazeKill;
        public TextState killTextState = TextState.PlayerKill;
        public TextState boomTextState = TextState.Boom;
        public float textRotation;
        public float textScale;

        public BoundingSphere boundingSphere;
        public BoundingSphere bulletBoundingSphere;
        public Vector3 gravityVector;
        public bool hitmarker;

        public Matrix worldMatrix = Matrix.Identity;

        public int distanceToCentre;

        public List<Bullet> bulletList = new List<Bullet>();
        public List<Trail> trailList = new List<Trail>();
        /// <summary>
        /// Once a new point takes the trail past this count, the oldest point is dropped.
        /// </summary>
        private int maxTrailLength = 5;

        //Targeting Variables
        public BoundingFrustum targetingFrustum;
        Matrix frustumMatrix;
        Matrix frustumView;
        Matrix frustumProjection;

        //Misc Private Variables for time 
        private int textTimer = 0;
        /// <summary>
        /// Both timestamps are total game time in milliseconds, compared against the firing and
        /// trail cooldowns.
        /// </summary>
        private double lastBulletTime;
        private double lastTrailTime;


        //THE CODE
        //Virtual functions, subclasses to implemnet override (ctrl + . to get the override keyword)
        public virtual void LoadContent(GraphicsDevice g)
        {
            bulletBoundingSphere = new BoundingSphere(this.position, 3.0f);
        }

        public virtual void Update(GameTime gameTime)
        {
            //update bsphere
            bulletBoundingSphere.Center = this.position;

            //create Frustum with position and rotation
            frustumView = Matrix.CreateLookAt(position, position + Vector3.Transform(new Vector3(0, 0, -1000), this.rotation), position);
            // A 5 degree field of view with aspect 1 and a far plane of 500 makes a thin cone, so
            // only things almost straight ahead fall inside targetingFrustum. The look-at up
            // vector is the position itself, which is the direction away from the origin.
            frustumProjection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(5), 1, 1, 500);
            frustumMatrix = frustumView * frustumProjection;
            targetingFrustum = new BoundingFrustum(frustumMatrix);

            //Distance from the centre
            float distanceFromCenter = Vector3.Distance(position, Vector3.Zero);

            //Update Vector3
            gravityVector = position / distanceFromCenter;
            // Dividing by the distance gives a unit vector pointing away from the origin, which is
            // then halved. For example, a position of (0,600,0) gives (0,0.5,0). At the origin the
            // distance is zero, and the float division yields non-finite components.
            gravityVector = gravityVector / 2.0f;

            //If they go above the tornado, tell them to leave the atmosphere!
            if (distanceFromCenter > 700 && currentState == ShipState.Alive)
            {
                // This only fires from Alive, so a Crashing or Dead ship is left as it is, and
                // nothing here moves the ship back to Alive.
                currentState = ShipState.LeavingAtmosphere;
            }

            keys = Keyboard.GetState();

            if (currentTextState != noTextState)
            {
                // Because the timer goes up before the checks, the first 29 updates add 0.22 each
                // to rotation, about 6.38 radians in total, and 0.03 each to scale, 0.87 in total,
                // starting from 0. Updates 30 to 90 hold those values, and the 91st update clears
                // the text and resets everything.
                textTimer++; //"textTimer" increments every update, so effectively is time.

                //start spinning
                if(textTimer < 30)
                {
                    textRotation += .22f;
                    textScale += .03f;
                }

                //end spinning
                if (textTimer > 90)
                {
                    currentTextState = noTextState;
                    textTimer = 0;
                    textRotation = 0;
                    textScale = 0;
                }
            }
        }

        //Respawn function - set's players back to position and rotation.
        public virtual void Respawn()
        {
            // currentState is not touched here, so the caller must set it separately.
            position = spawn;
            rotation = spawnRotation;
            health = fullHealth;
        }

        public virtual void Draw(GraphicsDevice graphicsDevice, Camera camera)
        {

        }

        public virtual void ScoreBoardDraw(GraphicsDevice graphicsDevice, Matrix v, Matrix p)
        {

        }

        public void UpdateBullets(GameTime gameTime, SoundEffect gunshot_s)
        {
            //Spawn a bullet either side of the player
            if (currentState != ShipState.Dead)
            {
                if (gamePad.Triggers.Right > 0.0f)
                {
                    double now = gameTime.TotalGameTime.TotalMilliseconds;
                    // Any trigger pressure above zero fires, but only once more than 120 ms have
                    // passed since the last shot. Each shot adds two bullets, offset one unit to
                    // either side along the ship's local X axis.
                    if (now - lastBulletTime > 120.0)
                    {
                        //Play bullet sound effect
                        gunshot_s.Play();

                        bulletList.Add(new Bullet
                        {
                            position = position + Vector3.Transform(new Vector3(1, 0, 0), rotation),
                            rotation = rotation
                        });

                        bulletList.Add(new Bullet
                        {
                            position = position + Vector3.Transform(new Vector3(-1, 0, 0), rotation),
                            rotation = rotation
                        });

                        lastBulletTime = now;
                    }
                }
            }
        }

        public void UpdateTrail(GameTime gameTime)
        {
            double now = gameTime.TotalGameTime.TotalMilliseconds;
            // Every 60 ms a point is added one unit behind the ship, along its local +Z. The
            // forward direction is -Z.
            if (now - lastTrailTime > 60.0)
            {
                //Spawn trail behind the player ship with rotation
                trailList.Add(new Trail
                {
                    position = position + Vector3.Transform(new Vector3(0, 0, 1), rotation),
                });

                // Removing index 0 drops the oldest point, so at most five points are kept,
                // covering roughly the last 300 ms.
                if (trailList.Count > maxTrailLength)
                {
                    trailList.RemoveAt(0);
                }
                lastTrailTime = now;
            }
        }

        //Moves Bullets
        public void UpdateBulletPosition()
        {
            for (int i = 0; i < bulletList.Count; i++)
            {
                //take out i th bullet and make new one, need to make sure bsphere is updated everytime
                Bullet source = bulletList[i];
                // The sphere is built from the position before this step's move, so for collisions
                // it trails the bullet by one step.
                source.bsphere = new BoundingSphere(source.position, 3.0f);

                Vector3 bulletMove = Vector3.Transform(new Vector3(0, 0, -20), source.rotation);
                // Each step moves the bullet 20 units forward times moveSpeed times 20. For
                // example, a moveSpeed of 0.5 moves it 200 units.
                source.position = source.position + bulletMove * moveSpeed * 20;

                //put new bullets back in
                bulletList[i] = source;

                //remove the bullet from list once it is more than 250 away
                if (Vector3.Distance(source.position, position) > 250)
                {
                    // Distance is measured from the ship's current position. Decrementing i makes
                    // the next pass look at the bullet that has shifted into this slot.
                    bulletList.RemoveAt(i);
                    i--;
                }
            }
        }

    }
}
