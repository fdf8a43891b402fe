using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using System.Threading;

namespace TellaNo
{
    /// <summary>
    /// Idle demo screen: it generates a planet on a background thread and, once the planet is
    /// ready, waits a fixed time before going back to the title screen.
    /// </summary>
    class AttractScreen2 : GameScreen
    {
        //******VARIABLES******//
        const int TIMER = 900;

        ContentManager content;

        SpriteFont font;

        PlayerIndex playerIndex;

        int count;

        Thread generateThread;

        InputState input = new InputState();

        /// <summary>
        /// Constructor for the Attract Screen
        /// </summary>
        public AttractScreen2()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Loads the Attract Screens content
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            font = content.Load<SpriteFont>("Font\\gamefont");

            //Loads the planet
            generateThread = new Thread(
                   () => ScreenManager.newPlanet(true));
            // Generation runs off the game thread so that updates and drawing carry on while the
            // planet is built.
            generateThread.Start();
        }

        /// <summary>
        /// Unloads the Attract Screens content
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Update the Attract Screen Values
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The countdown does not start until generation has finished, so the full TIMER always
            // runs on a finished planet.
            if (ScreenManager.Planet.isGenerated)
            {
                if (count == TIMER)
                {
                    ExitScreen();
                    count = 0;
                    this.ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
                    // The attract state is cleared when the timer runs out.
                    ScreenManager.removeAttractState();
                }
                else
                {
                    count++;
                }
            }
            // Only the covered flag is forced to false; the focus flag is passed through
            // unchanged.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        /// <summary>
        /// Handles User input for the Attract Screen so that the player can a game loaded with an attract state
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input.IsNextScreen(ControllingPlayer, out playerIndex))
            {
                ExitScreen();
                this.ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
            }
        }

        /// <summary>
        /// Draws the Attract Screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Color color = Color.White;
            color = color * TransitionAlpha;

            spriteBatch.Begin();

            spriteBatch.End();
        }
    }
}
