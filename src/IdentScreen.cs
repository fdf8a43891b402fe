/*
 * Shows an intro video full screen, then replaces itself with a background screen and the title
 * screen. The switch happens after a fixed count of updates, or sooner on a skip input. Update
 * starts playback on its first call and counts frames. Draw stretches the player's current video
 * frame over the viewport, faded by the transition alpha. UnloadContent stops playback before the
 * content is released.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    class IdentScreen : GameScreen
    {
        //******VARIABLES******//
        ContentManager content;

        InputState input = new InputState();

        SpriteFont menufont;

        PlayerIndex playerIndex;

        VideoPlayer videoPlayer;
        Video video;

        /// <summary>
        /// Ensures Play is called once, on the first Update, rather than restarting the video every
        /// frame.
        /// </summary>
        bool played;

        int count;
        Vector2 fontPosition;
        /// <summary>
        /// Counted in Update calls; at 60 updates per second, 300 is about five seconds.
        /// </summary>
        int identTimer = 300;
        /// <summary>
        /// Constructor for the Ident Screen
        /// </summary>
        public IdentScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(1.0);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Loads the Ident Screens content
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            video = content.Load<Video>("Video\\ident");
            videoPlayer = new VideoPlayer();

            menufont = content.Load<SpriteFont>("Font\\gamefont");
            // Horizontal centre, 50 pixels above vertical centre; on 1280x720 this is (640, 310).
            fontPosition = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2, ScreenManager.GraphicsDevice.Viewport.Height / 2 - 50);
        }

        /// <summary>
        /// Stops the video and unloads the Ident Screens content
        /// </summary>
        public override void UnloadContent()
        {
            // Playback stops before Unload releases the loaded video.
            videoPlayer.Stop();
            content.Unload();
        }

        /// <summary>
        /// Updates the Ident Screens Value
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            if (!played)
            {
                videoPlayer.Play(video);

                played = true;
            }

            // count reaches 300 after 300 increments, so the exit happens on the 301st Update.
            if (count == identTimer)
            {
                count = 0;
                ExitScreen();
                // The background screen is added before the title screen so the title sits above
                // it.
                this.ScreenManager.AddScreen(new BackgroundScreen(), null);
                this.ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
            }
            else
            {
                count++;
            }
            // Passes false for both flags, so the transition runs as if nothing else had focus or
            // covered this screen.
            base.Update(gameTime, false, false);
        }

        /// <summary>
        /// Handles User input for the Ident Screen so that the player can skip to the next screen
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // A skip takes the same exit path as the timer.
            if (input.IsNextScreen(ControllingPlayer, out playerIndex))
            {
                ExitScreen();
                this.ScreenManager.AddScreen(new BackgroundScreen(), null);
                this.ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
            }
        }

        /// <summary>
        /// Draws the Ident Screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Color color = Color.White;
            color = color * TransitionAlpha;


            spriteBatch.Begin();

            Texture2D frame = videoPlayer.GetTexture();

            // Nothing is drawn on frames where the player has no texture to return.
            if (frame != null)
            {
                // Stretched to the whole viewport, whatever the video's own size, and faded in and
                // out with TransitionAlpha.
                spriteBatch.Draw(frame,
                                 new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
                                 color);
            }

            spriteBatch.End();
        }

    }
}
