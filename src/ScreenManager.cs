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
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen
    /// instances. It maintains a stack of screens, calls their Update and Draw
    /// methods at the appropriate times, and automatically routes input to the
    /// topmost active screen.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        SpriteBatch spriteBatch;
        SpriteFont font,HUDFont1;
        SpriteFont tooltipFont;
        Texture2D blankTexture;
        Texture2D explosionTexture;
        public Random randomnumber;
        public SoundEffect boom;
        public ParticleEffect explosion;

        // Screen textures
        public Texture2D mainMenu;
        public Texture2D kamikazeTexture;
        public Texture2D playerkillTexture;
        public Texture2D boomTexture;
        public Texture2D dyingTexture;


        Planet planet;
        Matrix world;

        Effect shader;

        // Instance of ContentManager, queries Game class
        ContentManager content;
        public GameComponentCollection components;
        public GraphicsDeviceManager graphics;

        public Options options;

        // Creates a list of GameScreens, queries the game states
        // Keeps track of which screens to update, based on
        // whether or not the screen is covered by another
        List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// A working copy of screens for one Update call, consumed from the end.
        /// </summary>
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        // Some bools used to determine if components are create, gestures found, etc.
        bool isInitialized;
        
        // Instantiates the InputState class 
        InputState input = new InputState();

        /// <summary>
        /// A default SpriteBatch shared by all the screens.
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        /// <summary>
        /// A default font shared by all the screens.
        /// </summary>
        public SpriteFont Font
        {
            get { return font; }
        }

        /// <summary>
        /// The font used for tooltips.
        /// </summary>
        public SpriteFont TooltipFont
        {
            get { return tooltipFont; }
        }

        /// <summary>
        /// The font used for the HUD.
        /// </summary>
        public SpriteFont HUDfont1
        {
            get { return HUDFont1; }
        }

        /// <summary>
        /// The current planet.
        /// </summary>
        public Planet Planet
        {
            get { return planet; }
        }

        /// <summary>
        /// Handles the initialization of the ScreenManager component.
        /// </summary>
        /// <param name="game">Game instance</param>
        /// <param name="g">GraphicsDeviceManager instance</param>
        /// <param name="o">Options instance</param>
        public ScreenManager(Game game, GraphicsDeviceManager g, Options o)
            : base(game)
        {
            graphics = g;
            options = o;
        }

        /// <summary>
        /// Initializes the ScreenManager component.
        /// </summary>
        public override void Initialize()
        {
            // Sets a bool to true if the screenManager has been initialized.
            base.Initialize();

            // For a DrawableGameComponent, base.Initialize calls LoadContent, so isInitialized is
            // still false there. Screens added before this point load in the loop at the end of
            // LoadContent. Screens added afterwards load in AddScreen.
            isInitialized = true;
        }

        /// <summary>
        /// Loads graphics content for the Main Menu
        /// </summary>
        protected override void LoadContent()
        {
            // Gets an instance of the content & components collection from the Game base class.
            content = Game.Content;
            // Assets come from Game.Content, so they are shared with anything that loads the same
            // names. UnloadContent does not release them.
            components = Game.Components;

            // Creates an instance of the sprite batch and assigns it to the inherited GraphicsDevice of this DrawableGameComponent.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Loads the sprite font
            font = content.Load<SpriteFont>(@"Font\menufont");
            mainMenu = content.Load<Texture2D>(@"Texture\Mainmenu");
            tooltipFont = content.Load<SpriteFont>(@"Font\tooltipFont");

            // Loads the minimap stuff
            blankTexture = content.Load<Texture2D>(@"Texture\blank");
            HUDFont1 = content.Load<SpriteFont>(@"Font\HUDfont1");

            // Loads the explosion stuff
            boom = content.Load<SoundEffect>(@"Audio\Sound Effects\blast_5");
            boomTexture = content.Load<Texture2D>(@"Texture\Boom");
            kamikazeTexture = content.Load<Texture2D>(@"Texture\Kamikaze Kill");
            playerkillTexture = content.Load<Texture2D>(@"Texture\Player Kill");
            dyingTexture = content.Load<Texture2D>(@"Texture\dying");

            // Loads the planet, here is where it is initially created
            world = Matrix.CreateWorld(Vector3.Zero, Vector3.Forward, Vector3.Up);
            shader = content.Load<Effect>(@"shader");
            // randomnumber is assigned below, so it is still null while this constructor runs.
            planet = new Planet(GraphicsDevice, shader, world, 300, 4, false, this);

            // Loads all the particle stuff for the explosion
            explosionTexture = content.Load<Texture2D>(@"Texture\fire");
            explosion = new ParticleEffect(200, 100, 2, 3);
            explosion.Modifiers.Add(new AlphaAgeModifier());
            explosion.LoadContent(explosionTexture, GraphicsDevice);

            // Creates a random number generator
            randomnumber = new Random();

            // Loops through each screen in in the List of Game Screens and load it.
            foreach (var screen in screens)
                screen.LoadContent();
        }

        /// <summary>
        /// Unloads graphics content for the Main Menu
        /// </summary>
        protected override void UnloadContent()
        {
            // Loops through each screen in in the List of Game Screens and unload it.
            foreach (var screen in screens)
                screen.UnloadContent();
        }    



        /// <summary>
        /// Input handling, game state updating, etc. occurs within game screens.
        /// </summary>
        /// <param name="gameTime">GameTime instance</param>
        public override void Update(GameTime gameTime)
        {
            // Read the keyboard and gamepad
            input.Update();

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear(); // Clear out any old screens

            // Loops through each screen in the List of Game Screen & add them to the 
            // List of Screens that are eligible to be updated.
            foreach (var screen in screens)
                screensToUpdate.Add(screen);

            // A bool to determine if the a screen is active or if it is covered by another screen.
            bool otherScreenHasFocus = !Game.IsActive;
            // When the game window is inactive, otherScreenHasFocus starts true, so no screen
            // receives input this frame.
            bool coveredByOtherScreen = false;

            // Loop as long as there are screens waiting to be updated.
            while (screensToUpdate.Count > 0)
            {
                // Pop the topmost screen off the waiting list.
                var screen = (screensToUpdate[screensToUpdate.Count - 1]);

                // The last screen in the list is the topmost, so screens are updated from top to
                // bottom.
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // Update the screen.
                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Only screens transitioning on or active take input or cover those below. Popups
                // never cover, and screens going off or hidden do neither.
                if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
                {
                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);
                        // Only the first such screen gets input; every lower screen then sees
                        // otherScreenHasFocus as true.
                        otherScreenHasFocus = true;
                    }
                    // If this is an active non-popup, inform any subsequent
                    // screens that they are covered by it.
                    if (!screen.IsPopUp)
                        coveredByOtherScreen = true;
                }
            }
        }

        /// <summary>
        /// Manages all the drawing that occurs within the Main Menu
        /// </summary>
        /// <param name="gameTime">GameTime instance</param>
        public override void Draw(GameTime gameTime)
        {

            // Loops through each gamescreen..
            foreach (var screen in screens)
            {
                // ..if the screen is hidden, skip it.
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                // Screens draw in list order, bottom to top, so later screens paint over earlier
                // ones.
                screen.Draw(gameTime);
            }
        }
        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        /// <param name="screen">GameScreen instance</param>
        /// <param name="controllingPlayer">The index of the player controlling this screen</param>
        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            // Cleared so that a screen instance added again is not treated as exiting.
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                // Content is loaded before the screen joins the list, so it is never updated or
                // drawn unloaded.
                screen.LoadContent();
            }

            // Adds the screen to the list. 
            screens.Add(screen);
        }
        
        /// <summary>
        /// Removes a screen from the screen manager.
        /// </summary>
        /// <param name="screen">GameScreen instance</param>
        public void RemoveScreen(GameScreen screen)
        {
            // If we have a graphics device, tell the screen to unload its content.
            if (isInitialized)
            {
                screen.UnloadContent();
            }


            screens.Remove(screen);
            // The screen is also dropped from the working copy, so one removed during Update is
            // not updated again in the same frame.
            screensToUpdate.Remove(screen);
        }

        /// <summary>
        /// Gets the screens.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            // Returns a copy, so callers can add or remove screens while iterating it.
            return screens.ToArray();
        }


        /// <summary>
        /// Helper draws a translucent black fullscreen sprite, used for fading
        /// screens in and out, and for darkening the background behind popups.
        /// </summary>
        /// <param name="alpha"></param>
        public void FadeBackBufferToBlack(float alpha)
        {
            Viewport viewport = GraphicsDevice.Viewport;

            // Opens its own batch, so call it only outside another Begin/End pair on this
            // SpriteBatch; XNA throws if Begin is called twice.
            spriteBatch.Begin();
            spriteBatch.Draw(blankTexture,
                             new Rectangle(0, 0, viewport.Width, viewport.Height),
                             Color.Black * alpha);
            spriteBatch.End();
        }

        public void newPlanet(bool isAttract)
        {
            // CreateLevelScreen calls this from a worker thread. The current planet stays in use
            // until the new one is fully built and assigned. The arguments match those in
            // LoadContent except isAttract.
            planet = new Planet(this.GraphicsDevice, this.shader, this.world, 300, 4, isAttract, this);
        }

        public void removeAttractState()
        {
            // Changes only the current planet. A planet made later by newPlanet takes its flag
            // from the argument.
            planet.isAttract = false;
        }   
    }
}
