/*
 * Shows the centred title image with music, fading in over two seconds. After 900 updates it swaps
 * itself for the first attract screen, while the advance input swaps it for the main menu instead.
 * Its assets live in its own ContentManager, which UnloadContent empties.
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
    class TitleScreen : GameScreen
    {
        /// <summary>
        /// Counted in updates, so 900 is about 15 seconds at 60 updates per second.
        /// </summary>
        const int ATTRACT_TIMER = 900; // Time before attract screen appears - default 900
        
        ContentManager content;

        SpriteFont menufont;
        Texture2D title;
        Vector2 fontPosition;

        InputState input = new InputState();

        string text = "TellaNo - Title Screen";

        PlayerIndex playerIndex; 

        int count;
        
        Song PropheticArmy;
        
        public TitleScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(2);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            
        }

        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            menufont = content.Load<SpriteFont>("Font\\gamefont");
            title = content.Load<Texture2D>("Texture\\Trispace");

            PropheticArmy = content.Load<Song>("Audio\\Music\\PropheticArmy");

            MediaPlayer.Play(PropheticArmy);
            // The music option is a percentage, halved here, so a setting of 80 gives 0.5 * 80 /
            // 100 = 0.4.
            MediaPlayer.Volume = 0.5f * ScreenManager.options.MusicVolume / 100;

            fontPosition = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2, 
                                        ScreenManager.GraphicsDevice.Viewport.Height/2);
        }


        public override void UnloadContent()
        {
            content.Unload();
            
        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            
            // The equality test fires once, when count reaches exactly 900, and the reset below
            // starts the count over.
            if (count == ATTRACT_TIMER)
            {
                ExitScreen();
                count = 0;
                ScreenManager.AddScreen(new AttractScreen1(), ControllingPlayer);
                
            }
            else
            {
                count++;
            } 

            // Both flags are passed as false, so the base update treats this screen as focused and
            // uncovered.
            base.Update(gameTime, false, false);
        }


        public override void HandleInput(InputState input)
        {
            //Will be called every 60th of a second to check if input has been given
            if (input.IsNextScreen(ControllingPlayer, out playerIndex))
            {

                ExitScreen();
                ScreenManager.AddScreen(new MainMenuScreen(), ControllingPlayer);

            }
        }


       
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch sprite = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // Integer halves centre the image; a 1280-wide viewport and a 600-wide title give x =
            // 640 - 300 = 340.
            Rectangle titleScreen = new Rectangle(
                ((viewport.Width / 2) - ((title.Width) / 2)),
                (ScreenManager.GraphicsDevice.Viewport.Height / 2) - ((title.Height) / 2)
                , title.Width, title.Height);

            Color tempColor = Color.White;
            // Multiplying white by TransitionAlpha scales all four channels, so the image fades in
            // from nothing.
            tempColor *= TransitionAlpha;

            sprite.Begin();
            sprite.Draw(title, titleScreen, tempColor);
            sprite.End();

        }
    }
}
