/*
 * Shows a full-viewport picture of the controller layout that fades in over 1.5 seconds, and
 * returns to the main menu when the player presses the go-back input. The texture is loaded
 * through a ContentManager owned by this screen, so UnloadContent frees only what this screen
 * loaded.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TellaNo
{
    class ControlScreen : GameScreen
    {
        ContentManager content;

        Texture2D backgroundTexture;

        InputState input = new InputState();


        public ControlScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            // A zero off-time means the screen is removed at once when ExitScreen is called.
            TransitionOffTime = TimeSpan.FromSeconds(0);

        }

        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Texture\\Xbox Controls Screen");

        }

        public override void UnloadContent()
        {
            content.Unload();
        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // False is passed in place of coveredByOtherScreen, so the base update is never told
            // this screen is covered.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void HandleInput(InputState input)
        {
            if (input.IsGoBack(ControllingPlayer))
            {
                // This screen exits before the main menu is pushed, and the menu gets the same
                // controlling player.
                ExitScreen();
                ScreenManager.AddScreen(new MainMenuScreen(), ControllingPlayer);
            }
            base.HandleInput(input);
        }



        /// <summary>
        /// Draws the background screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch sprite = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle titleSafeArea =
                new Rectangle(0, 0, viewport.Width, viewport.Height);


            sprite.Begin();
            // Equal red, green and blue from TransitionAlpha tint the picture from black up to
            // full brightness as the transition proceeds, and the rectangle stretches it over the
            // whole viewport.
            sprite.Draw(backgroundTexture, titleSafeArea, new Color(
                TransitionAlpha, TransitionAlpha, TransitionAlpha));
            sprite.End();

        }
    }
}
