using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// The game itself: it only sets up the window and the ScreenManager, and the screens do the
    /// rest.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        ScreenManager screenManager;
        Options options;

        public Game1()
        {
            options = new Options();

            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = options.ResolutionWidth;
            graphics.PreferredBackBufferHeight = options.ResolutionHeight;
            graphics.IsFullScreen = options.Fullscreen;

            Content.RootDirectory = "Content";

            screenManager = new ScreenManager(this, graphics, options);
            Components.Add(screenManager);

            // Added before Initialize, so the ScreenManager loads it with its own content.
            screenManager.AddScreen(new IdentScreen(), null);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The screens draw over each other and none of them clears the colour or depth.
            GraphicsDevice.Clear(Color.Black);

            base.Draw(gameTime);
        }
    }
}
