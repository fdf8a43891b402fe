#region Using Statements

using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace TellaNo
{
    /// <summary>
    /// Base menu that plays a sound on move, select and back, and draws a title chosen by the menu
    /// number.
    /// </summary>
    class MenuScreen : GameScreen
    {
        protected IList<MenuItem> MenuItems
        {
            get { return menuItems; }
        }
        List<MenuItem> menuItems = new List<MenuItem>();
        int selectedItem;
        int menu;

        string menuName;
        Texture2D mainMenu, customGame, playGame, options, videoSettings, audioSettings, pause, controls;

        ContentManager content;

        SoundEffect select_s, back_s, move_s;

        /// <summary>
        /// Constructor. 
        /// </summary>
        public MenuScreen(string menuName, int menu)
        {
            this.menuName = menuName;
            // Only the values 0 to 8 draw a title: 0 draws menuName as text, and 1 to 8 each draw
            // one texture.
            this.menu = menu;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }
        public override void LoadContent()
        {
            if (content == null)
            {
                // The manager is created once and reused if LoadContent runs again on this screen.
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            // Every title texture is loaded whatever the menu number is, because Draw picks one by
            // number only when drawing.
            mainMenu = content.Load<Texture2D>(@"Texture\Mainmenu");
            playGame = content.Load<Texture2D>(@"Texture\Playgame");
            customGame = content.Load<Texture2D>(@"Texture\Customgame");
            options = content.Load<Texture2D>(@"Texture\Options");
            videoSettings = content.Load<Texture2D>(@"Texture\Videosettings");
            audioSettings = content.Load<Texture2D>(@"Texture\Audiosettings");
            pause = content.Load<Texture2D>(@"Texture\Pause");
            controls = content.Load<Texture2D>(@"Texture\Controls");
            select_s = content.Load<SoundEffect>(@"Audio\Sound Effects\menu_select_1");
            back_s = content.Load<SoundEffect>(@"Audio\Sound Effects\menu_back_1");
            move_s = content.Load<SoundEffect>(@"Audio\Sound Effects\menu_move_1");
            base.LoadContent();
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Move to the previous menu entry?
            if (input.IsMenuUp(ControllingPlayer))
            {
                move_s.Play();
                selectedItem--;

                // Moving up from the first item wraps round to the last.
                if (selectedItem < 0)
                    selectedItem = menuItems.Count - 1;
            }

            // Move to the next menu entry?
            if (input.IsMenuDown(ControllingPlayer))
            {
                move_s.Play();
                selectedItem++;

                // Moving down from the last item wraps round to the first.
                if (selectedItem >= menuItems.Count)
                    selectedItem = 0;
            }

            PlayerIndex playerIndex;

            // Accept or cancel the menu?
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                select_s.Play();
                // This needs at least one item, because OnSelect indexes menuItems directly with
                // selectedItem.
                OnSelect(selectedItem, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                back_s.Play();
                // Cancel is virtual; by default it exits this screen.
                Cancel(playerIndex);
            }
        }


        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelect(int entryIndex, PlayerIndex playerIndex)
        {
            menuItems[entryIndex].OnSelect(playerIndex);
        }


        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void Cancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }


        /// <summary>
        /// Helper overload makes it easy to use Cancel as a MenuItem event handler.
        /// </summary>
        protected void Cancel(object sender, PlayerIndexEventArgs e)
        {
            // This matches the Selected event signature, so Cancel can be attached straight to a
            // Back item.
            Cancel(e.PlayerIndex);
        }


        /// <summary>
        /// Updates the positions of menu entries before they are drawn.
        /// </summary>
        protected virtual void UpdateMenuPosition()
        {
            // Make the menu slide into view while it's transitioning on.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // start at Y = 250; each X value is generated per MenuItem.
            Vector2 position = new Vector2(0f, 250f);

            for (int i = 0; i < menuItems.Count; i++)
            {
                MenuItem menuItem = menuItems[i];

                // each item starts at the same left offset.
                position.X = 35;

                // Y is never reset inside the loop, so the downward shift builds up: item i moves
                // down (i + 1) * offset * 256. At TransitionPosition 0.5 the offset is 0.25, so
                // the first item drops 64 pixels and the second 128.
                if (ScreenState == ScreenState.TransitionOn)
                    position.Y += transitionOffset * 256;
                else
                    position.X -= transitionOffset * 256;

                menuItem.Position = position;

                // Items are stacked by each one's own height, so items of different heights do not
                // overlap.
                position.Y += menuItem.GetHeight(this);
            }
        }


        /// <summary>
        /// Updates the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Update each nested MenuItem object.
            for (int i = 0; i < menuItems.Count; i++)
            {
                // Only the active screen shows a highlighted item; a covered menu draws every item
                // as unselected.
                bool isSelected = IsActive && (i == selectedItem);

                menuItems[i].Update(this, isSelected, gameTime);
            }
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }


        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // make sure our entries are in the right place before we draw them
            UpdateMenuPosition();

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            // this kicks off our drawing
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            spriteBatch.Begin();


            // Draw each menu entry in turn.
            for (int i = 0; i < menuItems.Count; i++)
            {
                MenuItem menuItem = menuItems[i];

                bool isSelected = IsActive && (i == selectedItem);
                menuItem.Draw(this, isSelected, gameTime);
            }

            // Make the menu slide into view while it's transitioning on.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Calculate the menu position and color.
            Vector2 titlePosition;
            Vector2 textOrigin = Vector2.Zero;

            // The title sits at one sixteenth of the viewport width; at 1280 wide that is 80.
            titlePosition = new Vector2(graphics.Viewport.Width/16,80);

            // Squaring gives an eased rise of up to 100 pixels; at TransitionPosition 0.5 the
            // title moves up 25.
            titlePosition.Y -= transitionOffset * 100;


            // Light grey scaled by TransitionAlpha, so the title fades in and out with the screen.
            Color sizeColor = new Color(192, 192, 192) * TransitionAlpha;
            // The scale affects only the text title in case 0; textures are drawn at their own
            // size.
            float sizeScale = 1.25f;

            switch (menu)
            {
                case 0:
                    spriteBatch.DrawString(font, menuName, titlePosition, sizeColor, 0, textOrigin, sizeScale, SpriteEffects.None, 0);
                    break;
                case 1:
                    spriteBatch.Draw(mainMenu, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, mainMenu.Width, mainMenu.Height), sizeColor);
                    break;
                case 2:
                    spriteBatch.Draw(playGame, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, playGame.Width, playGame.Height), sizeColor);
                    break;
                case 3:
                    spriteBatch.Draw(customGame, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, customGame.Width, customGame.Height), sizeColor);
                    break;
                case 4:
                    spriteBatch.Draw(options, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, options.Width, options.Height), sizeColor);
                    break;
                case 5:
                    spriteBatch.Draw(audioSettings, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, audioSettings.Width, audioSettings.Height), sizeColor);
                    break;
                case 6:
                    spriteBatch.Draw(videoSettings, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, videoSettings.Width, videoSettings.Height), sizeColor);
                    break;
                case 7:
                    spriteBatch.Draw(pause, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, pause.Width, pause.Height), sizeColor);
                    break;
                case 8:
                    spriteBatch.Draw(controls, new Rectangle((int)titlePosition.X, (int)titlePosition.Y, controls.Width, controls.Height), sizeColor);
                    break;
            }
            
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
