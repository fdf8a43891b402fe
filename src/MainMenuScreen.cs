using System;
using Microsoft.Xna.Framework;



namespace TellaNo
{
    /// <summary>
    /// Top-level menu; each item opens the next screen for the player who made the choice.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        /// <summary>
        /// Behaviouour of the Main Menu Screen that gives the main menu its properties
        /// </summary>
        public MainMenuScreen()
            : base("Main Menu", 1)
        {
            // The second argument is the help text shown for the highlighted item.
            MenuItem playGameMenuItem = new MenuItem("Play Game", "Proceed game lobby to start a quick game, a custom game, and generate a map.");
            MenuItem optionsMenuItem = new MenuItem("Options", "Proceed to the option screen where you can modify video settings and audio settings.");
            MenuItem creditsMenuItem = new MenuItem("Controls", "View a breakdown of the games controls.");
            MenuItem networkMenuItem = new MenuItem("Networking", "Join or host a multiplayer game.");
            MenuItem exitMenuItem = new MenuItem("Exit", "Exit game.");

            playGameMenuItem.Selected += new EventHandler<PlayerIndexEventArgs>(playGameMenuItemSelected);
            optionsMenuItem.Selected += new EventHandler<PlayerIndexEventArgs>(optionsMenuItemSelected);
            creditsMenuItem.Selected += new EventHandler<PlayerIndexEventArgs>(controlMenuItemSelected);
            networkMenuItem.Selected += new EventHandler<PlayerIndexEventArgs>(networkingMenuItemSelected);
            exitMenuItem.Selected += new EventHandler<PlayerIndexEventArgs>(exitMenuItemSelected);

            // The order in which items are added is the order they appear in the menu and the
            // order navigation moves through them.
            MenuItems.Add(playGameMenuItem);
            MenuItems.Add(optionsMenuItem);
            MenuItems.Add(creditsMenuItem);
            MenuItems.Add(networkMenuItem);
            MenuItems.Add(exitMenuItem);
        }

        /// <summary>
        /// Event handler for when the Play Game Option is Selected.
        /// </summary>
        private void playGameMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // The screen is added on top of the menu, not in its place, so backing out of it
            // returns here.
            ScreenManager.AddScreen(new CreateScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Options Option is Selected.
        /// </summary>
        private void optionsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Control Option is Selected.
        /// </summary>
        private void controlMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new ControlScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Networking Option is Selected.
        /// </summary>
        private void networkingMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new NetworkScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Exit Option is Selected.
        /// </summary>
        private void exitMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Music is stopped before exit so the media player does not keep playing while the
            // game shuts down.
            Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
            ScreenManager.Game.Exit();
        }

    }
}
