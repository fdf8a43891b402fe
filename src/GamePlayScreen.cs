/*
 * Runs one split-screen match for one to four vehicles: LoadContent builds the vehicles from the
 * screen manager's options, gives each a camera and a viewport, and starts the optional match
 * timer. While the screen is active, each Update moves every vehicle through PlayerUpdate, tests
 * bullet hits and vehicle rams for every ordered pair of vehicles, and checks crashes into the
 * planet's triangles and water sphere. Score, health and state changes are stored on the Vehicle
 * objects in VehicleList, and that same list is handed to the ScoreBoardScreen opened at the end.
 * The match ends when a set time runs out or a score reaches the limit, and the hand-over comes
 * after a fixed count of further updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    partial class GamePlayScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created on the first LoadContent and kept if LoadContent runs again, because of the null
        /// check there.
        /// </summary>
        ContentManager content;
        SpriteFont font;
        SpriteFont HUDFont1;
        /// <summary>
        /// Accumulates game time between frame-rate samples.
        /// </summary>
        TimeSpan elapsedTime = TimeSpan.Zero;
        KeyboardState currentKeyBoardState;
        Song StrategicAerialBombardment;
        SoundEffect gunfire_s;
        SoundEffect pause_s;
        SoundEffect hit_s;
        SoundEffect boom;
        /// <summary>
        /// Set once the music has started, so MediaPlayer.Play is called only on the first active
        /// update of a running match.
        /// </summary>
        bool songStart = false;
        /// <summary>
        /// Cleared whenever the screen is inactive and set again by the next active update.
        /// </summary>
        bool updated = false;
        Effect effect;

        // Viewports and split-screen.
        float pauseAlpha;
        /// <summary>
        /// The full-screen viewport: the device's viewport with its width and height replaced by
        /// the resolution chosen in the options.
        /// </summary>
        Viewport defaultViewport;
        /// <summary>
        /// In the two-player layout this is the top half: full width, half height, at X and Y zero.
        /// </summary>
        Viewport leftViewport;
        /// <summary>
        /// In the two-player layout this is the bottom half, since its Y is set to the top half's
        /// height.
        /// </summary>
        Viewport rightViewport;
        Viewport topLeftViewport;
        Viewport topRightViewport;
        Viewport bottomLeftViewport;
        Viewport bottomRightViewport;

        /// <summary>
        /// Number of frames in the last one-second window, copied from frameCounter when the window
        /// closes.
        /// </summary>
        int frameRate;
        int frameCounter;

        // House-keeping
        List<Vehicle> VehicleList;
        /// <summary>
        /// Player slots filled by LoadVehicles in number order. A slot beyond NumberOfPlayers stays
        /// null, and UpdateViewports touches only the slots that the player count fills.
        /// </summary>
        Vehicle player1;
        Vehicle player2;
        Vehicle player3;
        Vehicle player4;
        Vehicle first;
        Vehicle second;
        Vehicle third;
        Vehicle fourth;
        Texture2D bulletTexture;
        Texture2D trailTexture;
        Texture2D crosshairTexture;
        Texture2D targetTexture;
        Texture2D hud;
        Texture2D kamikazeTexture;
        Texture2D playerkillTexture;
        Texture2D boomTexture;
        Texture2D dyingTexture;

        /// <summary>
        /// Match length passed to the timer. Zero means no time limit, and the timer is then never
        /// started.
        /// </summary>
        int MaxTime;
        /// <summary>
        /// Score that ends the match. A zero from the options becomes 999 in LoadContent.
        /// </summary>
        int MaxScore;
        int numberOfPlayers;

        // Game Over?
        Vehicle[] ScoreOrder;
        /// <summary>
        /// Update count shared by all vehicles for clearing hitmarkers. It goes up on every Update,
        /// active or not, and returns to zero only during an active, running match once it passes
        /// 5.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Counts updates after the match has ended. The screen hands over to the scoreboard once
        /// it passes 120.
        /// </summary>
        int endgametimer = 0;

        //Sprite Direction
        SpriteEffects seffect;

        //Spawn Points
        Vector3 p1spawn = new Vector3(0, 400, 200);
        /// <summary>
        /// Player 1 spawns at +Z above. Players 2 to 4 spawn 200 units out along −Z, +X and −X at
        /// the same height of 400, and LoadVehicles gives them yaws of 180, 90 and 270 degrees.
        /// </summary>
        Vector3 p2spawn = new Vector3(0, 400, -200);
        Vector3 p3spawn = new Vector3(200, 400, 0);
        Vector3 p4spawn = new Vector3(-200, 400, 0);

        //Timer
        Timer timer = new Timer();

        //Crosshair opacity;
        float opacity = 0.5f;
        float opacityAddition = 0.02f;
        #endregion

        #region Initialization

        /// <summary>
        /// Fades in over 1.5 seconds and is removed with no off-transition.
        /// </summary>
        public GamePlayScreen()
        {
            // Set fade times
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0);
        }

        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            // A new list on each load, filled in player order by LoadVehicles. The score-limit
            // loop in Update relies on index n holding player n+1.
            VehicleList = new List<Vehicle>();

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
            numberOfPlayers = ScreenManager.options.NumberOfPlayers;

            //Loding Fonts
            font = content.Load<SpriteFont>(@"Font\hudfont");
            HUDFont1 = content.Load<SpriteFont>(@"Font\HUDfont1");

            //Loading Resources
            LoadVehicles();
            bulletTexture = content.Load<Texture2D>(@"Texture\bullet");
            trailTexture = content.Load<Texture2D>(@"Texture\trail");
            crosshairTexture = content.Load<Texture2D>(@"Texture\Crosshair");
            hud = content.Load<Texture2D>(@"Texture\hud_02_png_version_by_sample-artist");
            targetTexture = content.Load<Texture2D>(@"Texture\Target");
            // These textures, like the explosion sound below, are taken from ScreenManager rather
            // than loaded through this screen's content manager.
            kamikazeTexture = ScreenManager.kamikazeTexture;
            playerkillTexture = ScreenManager.playerkillTexture;
            boomTexture = ScreenManager.boomTexture;
            dyingTexture = ScreenManager.dyingTexture;
            effect = content.Load<Effect>("effects");

            //Loading Audio
            StrategicAerialBombardment = content.Load<Song>(@"Audio\Music\StrategicAerialBombardment");
            gunfire_s = content.Load<SoundEffect>(@"Audio\Sound Effects\scifi002");
            hit_s = content.Load<SoundEffect>(@"Audio\Sound Effects\Hit_Hurt");
            boom = ScreenManager.boom;
            pause_s = content.Load<SoundEffect>(@"Audio\Sound Effects\menu_select_1");

            // Every vehicle gets a new camera here. PlayerUpdate later has each camera follow its
            // own vehicle.
            foreach (Vehicle player in VehicleList)
            {
                player.camera = new Camera();
            }
            // Needs the player slots filled, since it assigns a viewport and a HUD rectangle to
            // each active player. Update calls it again after the screen regains focus.
            UpdateViewports();
            MaxTime = ScreenManager.options.GameDuration;
            MaxScore = ScreenManager.options.ScoreLimit;
            // With a nonzero duration the timer starts now. With zero, Update treats the match as
            // untimed through its MaxTime == 0 test.
            if (MaxTime != 0)
            {
                timer.Start(MaxTime);
            }
            // A zero limit from the options is turned into 999, so the score check in Update still
            // compares against a positive number.
            if (MaxScore == 0)
            {
                MaxScore = 999;
            }
        }

        /// <summary>
        /// Builds one vehicle per player up to NumberOfPlayers and picks its type from that
        /// player's choice option: 0 gives a Lancer, 1 a Helicopter, 2 a Juggernaut, and any other
        /// value a Striker. Each vehicle gets its spawn point, its player number, a starting yaw,
        /// its graphics content and a scale of 1.5, and is appended to VehicleList, so list order
        /// matches player number. With three players, for example, player4 stays null.
        /// </summary>
        private void LoadVehicles()
        {
            if (ScreenManager.options.NumberOfPlayers > 0)
            {
                if (ScreenManager.options.P1VehicleChoice == 0)
                {
                    player1 = new Lancer(p1spawn, 1, Quaternion.Identity);
                }
                else if (ScreenManager.options.P1VehicleChoice == 1)
                {
                    player1 = new Helicopter(p1spawn, 1, Quaternion.Identity);
                }
                else if (ScreenManager.options.P1VehicleChoice == 2)
                {
                    player1 = new Juggernaut(p1spawn, 1, Quaternion.Identity);
                }
                else
                {
                    player1 = new Striker(p1spawn, 1, Quaternion.Identity);
                }
                player1.LoadContent(ScreenManager.GraphicsDevice);
                player1.position = p1spawn;
                player1.scale = 1.5f;
                VehicleList.Add(player1);
            }
            if (ScreenManager.options.NumberOfPlayers > 1)
            {
                if (ScreenManager.options.P2VehicleChoice == 0)
                {
                    // Player 2 starts yawed 180 degrees about the Y axis, opposite to player 1's
                    // identity orientation.
                    player2 = new Lancer(p2spawn, 2, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(180))));
                }
                else if (ScreenManager.options.P2VehicleChoice == 1)
                {
                    player2 = new Helicopter(p2spawn, 2, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(180))));
                }
                else if (ScreenManager.options.P2VehicleChoice == 2)
                {
                    player2 = new Juggernaut(p2spawn, 2, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(180))));
                }
                else
                {
                    player2 = new Striker(p2spawn, 2, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(180))));
                }
                player2.LoadContent(ScreenManager.GraphicsDevice);
                player2.position = p2spawn;
                player2.scale = 1.5f;
                VehicleList.Add(player2);
            }
            if (ScreenManager.options.NumberOfPlayers > 2)
            {
                if (ScreenManager.options.P3VehicleChoice == 0)
                {
                    // Player 3 is yawed 90 degrees and player 4 below 270, so the four starting
                    // orientations are a quarter turn apart.
                    player3 = new Lancer(p3spawn, 3, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(90))));
                }
                else if (ScreenManager.options.P3VehicleChoice == 1)
                {
                    player3 = new Helicopter(p3spawn, 3, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(90))));
                }
                else if (ScreenManager.options.P3VehicleChoice == 2)
                {
                    player3 = new Juggernaut(p3spawn, 3, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(90))));
                }
                else
                {
                    player3 = new Striker(p3spawn, 3, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(90))));
                }
                player3.LoadContent(ScreenManager.GraphicsDevice);
                player3.position = p3spawn;
                player3.scale = 1.5f;
                VehicleList.Add(player3);
            }
            if (ScreenManager.options.NumberOfPlayers > 3)
            {
                if (ScreenManager.options.P4VehicleChoice == 0)
                {
                    player4 = new Lancer(p4spawn, 4, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(270))));
                }
                else if (ScreenManager.options.P4VehicleChoice == 1)
                {
                    player4 = new Helicopter(p4spawn, 4, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(270))));
                }
                else if (ScreenManager.options.P4VehicleChoice == 2)
                {
                    player4 = new Juggernaut(p4spawn, 4, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(270))));
                }
                else
                {
                    player4 = new Striker(p4spawn, 4, Quaternion.CreateFromRotationMatrix(Matrix.CreateRotationY(MathHelper.ToRadians(270))));
                }
                player4.LoadContent(ScreenManager.GraphicsDevice);
                player4.position = p4spawn;
                player4.scale = 1.5f;
                VehicleList.Add(player4);
            }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Handles user input during the game.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // ControllingPlayer must have a value here. The cast gives the index into the
            // per-player gamepad arrays.
            int playerIndex = (int)ControllingPlayer.Value;

            var gamePadState = input.CurrentGamePadStates[playerIndex];

            // The game pauses either if the user presses the pause button, or if
            // they unplug the active gamepad. This requires us to keep track of
            // whether a gamepad was ever plugged in, because we don't want to pause
            // on PC if they are playing with a keyboard and have no gamepad at all!
            bool gamePadDisconnected = !gamePadState.IsConnected &&
                                       input.GamePadWasConnected[playerIndex];

            // The pause sound plays before the pause menu is pushed. While that menu covers this
            // screen, Update raises pauseAlpha by 1/32 per update, so it reaches full after 32
            // updates.
            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                pause_s.Play();
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
            }
            base.HandleInput(input);
        }

        #endregion

        #region Draw/Update
        /// <summary>
        /// Splits the screen by player count and gives each active player a viewport and a HUD
        /// rectangle. At 1280 by 720, one player gets the whole screen. Two players get 1280 by 360
        /// halves, the second at Y 360. Three or four players get 640 by 360 quarters, the fourth
        /// at X 640 and Y 360; with three players the bottom-right quarter is left empty. The split
        /// viewports are struct fields, so any X or Y not set here stays zero.
        /// </summary>
        private void UpdateViewports()
        {
            // Update the viewports to take up half the screen space.
            defaultViewport = ScreenManager.GraphicsDevice.Viewport;
            // Width and height come from the options rather than from the device, so the layout
            // follows the chosen resolution.
            defaultViewport.Width = ScreenManager.options.ResolutionWidth;
            defaultViewport.Height = ScreenManager.options.ResolutionHeight;

            // Left and right split are the same width, and half the height of the
            // combined space.
            leftViewport.Width = defaultViewport.Width;
            leftViewport.Height = defaultViewport.Height / 2;

            rightViewport.Width = defaultViewport.Width;
            rightViewport.Height = defaultViewport.Height / 2;
            rightViewport.Y = leftViewport.Height;

            topLeftViewport.Height = defaultViewport.Height / 2;
            topLeftViewport.Width = defaultViewport.Width / 2;

            topRightViewport.Height = defaultViewport.Height / 2;
            topRightViewport.Width = defaultViewport.Width / 2;
            topRightViewport.X = defaultViewport.Width / 2;

            bottomLeftViewport.Height = defaultViewport.Height / 2;
            bottomLeftViewport.Width = defaultViewport.Width / 2;
            bottomLeftViewport.Y = defaultViewport.Height / 2;

            bottomRightViewport.Height = defaultViewport.Height / 2;
            bottomRightViewport.Width = defaultViewport.Width / 2;
            bottomRightViewport.Y = defaultViewport.Height / 2;
            bottomRightViewport.X = defaultViewport.Width / 2;

            if (ScreenManager.options.NumberOfPlayers == 1)
            {
                player1.viewport = defaultViewport;
                // HUD rectangles are placed in full-screen coordinates. Each is shifted 5 pixels
                // left of its viewport and placed 50 pixels (one or two players) or 18 pixels
                // (three or four players) below the viewport's top. Each is also 25 pixels taller
                // than its viewport.
                player1.hudRectangle = new Rectangle(-5, 50, player1.viewport.Width, player1.viewport.Height + 25);
            }
            if (ScreenManager.options.NumberOfPlayers == 2)
            {
                player1.viewport = leftViewport;
                player1.hudRectangle = new Rectangle(-5, 50, player1.viewport.Width, player1.viewport.Height + 25);
                player2.viewport = rightViewport;
                player2.hudRectangle = new Rectangle(-5, player2.viewport.Height + 50, player2.viewport.Width, player2.viewport.Height + 25);
            }
            if (ScreenManager.options.NumberOfPlayers == 3)
            {
                player1.viewport = topLeftViewport;
                player1.hudRectangle = new Rectangle(-5, 18, player1.viewport.Width, player1.viewport.Height + 25);
                player2.viewport = topRightViewport;
                player2.hudRectangle = new Rectangle(player2.viewport.Width - 5, 18, player2.viewport.Width, player2.viewport.Height + 25);
                player3.viewport = bottomLeftViewport;
                player3.hudRectangle = new Rectangle(-5, player3.viewport.Height + 18, player3.viewport.Width, player3.viewport.Height + 25);
            }
            if (ScreenManager.options.NumberOfPlayers == 4)
            {
                player1.viewport = topLeftViewport;
                player1.hudRectangle = new Rectangle(-5, 18, player1.viewport.Width, player1.viewport.Height + 25);
                player2.viewport = topRightViewport;
                player2.hudRectangle = new Rectangle(player2.viewport.Width - 5, 18, player2.viewport.Width, player2.viewport.Height + 25);
                player3.viewport = bottomLeftViewport;
                player3.hudRectangle = new Rectangle(-5, player3.viewport.Height + 18, player3.viewport.Width, player3.viewport.Height + 25);
                player4.viewport = bottomRightViewport;
                player4.hudRectangle = new Rectangle(player4.viewport.Width - 5, player4.viewport.Height + 18, player4.viewport.Width, player4.viewport.Height + 25);
            }
        }
        /// <summary>
        /// Runs every frame whether or not the screen has focus. Vehicles move and hits and rams
        /// are resolved only while the screen is active and time remains or no time limit is set.
        /// After a set time runs out, it counts end-game updates instead. While inactive, it lowers
        /// the music. The score-limit check at the end runs in every case.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            counter++;
            currentKeyBoardState = Keyboard.GetState();

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            if (IsActive)
            {
                // If the timer has been set it is active and the timelimit has not ran out, or there is no timelimit.
                if (timer.IsActive || MaxTime == 0)
                {
                    // The viewports are rebuilt, and the music turned up again, on the first active
                    // update after this screen loses focus. The updated flag is cleared below when
                    // the screen is inactive.
                    if (updated == false)
                    {
                        UpdateViewports();
                        // Volume is half the option percentage, so a MusicVolume of 80 gives 0.4.
                        // The float factor comes first, so the division by 100 is not an integer
                        // division.
                        MediaPlayer.Volume = 0.5f * ScreenManager.options.MusicVolume / 100;
                        updated = true;
                    }
                    // PlayerUpdate moves every vehicle and its bullets before the hit tests below,
                    // so this update's collisions use this update's positions.
                    PlayerUpdate(gameTime);
                    if (songStart == false)
                    {
                        MediaPlayer.Volume = 0.5f * ScreenManager.options.MusicVolume / 100;
                        MediaPlayer.Play(StrategicAerialBombardment);
                        songStart = true;
                    }
                    // The excess past one second is subtracted rather than zeroed, so a window
                    // that closes at 1.02 seconds starts the next one at 0.02.
                    elapsedTime += gameTime.ElapsedGameTime;
                    if (elapsedTime > TimeSpan.FromSeconds(1))
                    {
                        elapsedTime -= TimeSpan.FromSeconds(1);
                        frameRate = frameCounter;
                        frameCounter = 0;
                    }
                    foreach (Vehicle player in VehicleList)
                    {
                        // The counter is shared by all vehicles and cleared after the loop. A
                        // hitmarker therefore shows for at most about five updates.
                        if (counter > 5)
                        {
                            player.hitmarker = false;
                        }
                        foreach (Vehicle opponent in VehicleList)
                        {
                            if (opponent != player)
                            {
                                // Check hit.
                                for (int i = 0; i < player.bulletList.Count; ++i)
                                {
                                    // Each bullet of player is tested against the opponent's
                                    // bulletBoundingSphere, which serves as the target's hit
                                    // volume. Only an alive opponent can be hit, and each hit
                                    // takes 5 health, so a vehicle with 20 health falls on the
                                    // fourth hit.
                                    Bullet bullet = player.bulletList[i];

                                    if (opponent.bulletBoundingSphere.Contains(bullet.bsphere) != ContainmentType.Disjoint && opponent.currentState == opponent.aliveState)
                                    {
                                        hit_s.Play();
                                        player.hitmarker = true;
                                        opponent.health -= 5;
                                        if (opponent.health <= 0)
                                        {
                                            // The kill goes to the shooter whose hit takes health
                                            // to zero or below. The opponent switches to
                                            // crashingState, so later bullets in this loop no
                                            // longer count against it.
                                            player.score++;
                                            opponent.currentState = opponent.crashingState;
                                            player.currentTextState = player.killTextState;
                                            boom.Play();
                                        }
                                        // The bullet is removed on a hit and i is stepped back, so
                                        // the bullet that moves into slot i is tested next rather
                                        // than skipped.
                                        player.bulletList.RemoveAt(i);
                                        i--;
                                    }
                                }
                                // A ram is an overlap of the two vehicles' bulletBoundingSpheres.
                                // Each pair is visited in both orders; on the second visit both
                                // vehicles are already crashing, so no score changes, but health
                                // is zeroed and the sound plays again. The same happens on later
                                // updates while the two spheres still overlap.
                                if (player.bulletBoundingSphere.Contains(opponent.bulletBoundingSphere) != ContainmentType.Disjoint)
                                {
                                    // A low-health vehicle (25 or less) that, still alive, rams a
                                    // healthier, alive opponent counts as a kamikaze. For example,
                                    // with 20 health against 60, the rammer gains a point and the
                                    // victim loses one.
                                    if (player.health <= 25 && opponent.health > player.health && player.currentState == player.aliveState && opponent.currentState == opponent.aliveState)
                                    {
                                        player.score += 1;
                                        opponent.score -= 1;
                                        player.currentTextState = player.kamikazeTextState;
                                        opponent.currentTextState = opponent.boomTextState;
                                        player.currentState = player.crashingState;
                                        opponent.currentState = opponent.crashingState;
                                    }
                                    else if (opponent.health <= 25 && opponent.health < player.health && player.currentState == player.aliveState && opponent.currentState == opponent.aliveState)
                                    {
                                        // Mirror case: the opponent is the low-health rammer, so
                                        // it gains the point and the player loses one. With the
                                        // player at 70 and the opponent at 10, for example, the
                                        // opponent scores.
                                        player.score -= 1;
                                        opponent.score += 1;
                                        player.currentTextState = player.boomTextState;
                                        opponent.currentTextState = opponent.kamikazeTextState;
                                        player.currentState = player.crashingState;
                                        opponent.currentState = opponent.crashingState;
                                    }
                                    else if (player.currentState == player.aliveState && opponent.currentState == opponent.aliveState)
                                    {
                                        // Reached when neither side qualifies, for example both
                                        // above 25, or both at 25 or below with equal health: both
                                        // lose a point.
                                        player.score -= 1;
                                        opponent.score -= 1;
                                        player.currentTextState = player.boomTextState;
                                        opponent.currentTextState = opponent.boomTextState;
                                        player.currentState = player.crashingState;
                                        opponent.currentState = opponent.crashingState;
                                    }
                                    // Health is zeroed for both vehicles even when neither was
                                    // alive, so any ram leaves both at zero.
                                    player.health = 0;
                                    opponent.health = 0;
                                    boom.Play();
                                }
                            }
                        }
                    }
                    // Cleared only after every vehicle has seen the value above 5, so all
                    // hitmarkers go out on the same update.
                    if (counter > 5)
                    {
                        counter = 0;
                    }
                    // The timer is advanced after all hit tests, so the update on which it runs
                    // out still resolves its hits.
                    timer.Update(gameTime);
                }
                else if (MaxTime != 0)
                {
                    // Every vehicle is put into leavingAtmosphereState on each of these updates.
                    // On the 121st one the screen exits and the scoreboard opens with the same
                    // VehicleList.
                    endgametimer++;
                    foreach (Vehicle vehicle in VehicleList)
                    {
                        vehicle.currentState = vehicle.leavingAtmosphereState;
                    }
                    if (endgametimer > 120)
                    {
                        ExitScreen();
                        ScreenManager.AddScreen(new ScoreBoardScreen(VehicleList), ControllingPlayer);
                    }
                }
            }
            else
            {
                // Music drops to 0.2 of the option percentage here, which is 0.16 at 80. Clearing
                // updated makes the next active update rebuild the viewports and restore the
                // louder volume.
                updated = false;
                MediaPlayer.Volume = 0.2f * ScreenManager.options.MusicVolume / 100;
            }
            // Runs on every update, active or not, and indexes VehicleList by player number, so it
            // relies on the list holding one vehicle per player. The end-game count goes up once
            // for each player at or above MaxScore, so with two such players it passes 120 in
            // about half as many updates.
            for (int n = 0; n < ScreenManager.options.NumberOfPlayers; n++)
            {
                if (VehicleList[n].score >= MaxScore)
                {
                    endgametimer++;
                    foreach (Vehicle vehicle in VehicleList)
                    {
                        vehicle.currentState = vehicle.leavingAtmosphereState;
                    }
                    if (endgametimer > 120)
                    {
                        ExitScreen();
                        ScreenManager.AddScreen(new ScoreBoardScreen(VehicleList), ControllingPlayer);
                    }
                }
            }
        }

        /// <summary>
        /// Steps through each vehicle in list order: the vehicle update, firing only while alive,
        /// bullet and trail updates whatever the state, camera follow, then the building and planet
        /// crash checks. The shared explosion effect is updated once, after all vehicles.
        /// </summary>
        private void PlayerUpdate(GameTime gameTime)
        {
            foreach (Vehicle player in VehicleList)
            {
                player.Update(gameTime);
                if (player.currentState == player.aliveState)
                {
                    player.UpdateBullets(gameTime, gunfire_s);
                }
                player.UpdateBulletPosition();
                player.UpdateTrail(gameTime);
                player.camera.UpdateCamera(player);
                CheckBuildingCollision(gameTime, player);
                CheckPlanetCollision(gameTime, player);
            }
            ScreenManager.explosion.Update(gameTime);
        }

        /// <summary>
        /// Touching the planet's water sphere kills the vehicle at once and emits an explosion at
        /// its position. The deadState test keeps an already dead vehicle from exploding again on
        /// every update.
        /// </summary>
        private void CheckPlanetCollision(GameTime gameTime, Vehicle player)
        {
            if (player.boundingSphere.Contains(ScreenManager.Planet.boundingWaterSphere) != ContainmentType.Disjoint && player.currentState != player.deadState)
            {
                ScreenManager.explosion.Emit(gameTime, player.position);
                player.currentState = player.deadState;
                boom.Play();
            }
        }

        /// <summary>
        /// Tests the vehicle against each of the planet's collision triangles. A distance check
        /// comes first, so only triangles with a vertex or centre within 200 units of the vehicle
        /// reach the exact sphere-triangle test. A hit kills the vehicle the same way as the water
        /// crash, and the deadState test means only the first triangle hit makes an explosion.
        /// </summary>
        private void CheckBuildingCollision(GameTime gameTime, Vehicle player)
        {
            foreach (TriangleCollision colMesh in ScreenManager.Planet.boundingTriangles)
            {
                Vector3 centre = colMesh.CentrePoint();

                if (Vector3.Distance(player.position, colMesh.A) < 200
                    || Vector3.Distance(player.position, colMesh.B) < 200
                    || Vector3.Distance(player.position, colMesh.C) < 200
                    || Vector3.Distance(player.position, centre) < 200)
                {
                    if (colMesh.Intersects(ref player.boundingSphere) && player.currentState != player.deadState)
                    {
                        ScreenManager.explosion.Emit(gameTime, player.position);
                        player.currentState = player.deadState;
                        boom.Play();
                    }
                }
            }
        }  
        #endregion
    }
}
