#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TellaNo
{
    class PauseMenuScreen : MenuScreen
    {
        public PauseMenuScreen()
            : base("Paused", 7)
        {
            // Create our menu entries.
            MenuItem resumeGameMenuEntry = new MenuItem("Resume Game", "Return to game.");
            MenuItem optionsMenuEntry = new MenuItem("Options", "Proceed to the option screen where you can modify video settings and audio settings.");
            MenuItem quitGameMenuEntry = new MenuItem("Quit To Title", "Exit game to the title screen.");
            
            // Resume uses the menu's Cancel handler, so choosing it behaves the same as backing
            // out of the menu.
            resumeGameMenuEntry.Selected += Cancel;
            optionsMenuEntry.Selected += OptionsMenuItemSelected;

            quitGameMenuEntry.Selected += QuitGameMenuItemSelected;

            MenuItems.Add(resumeGameMenuEntry);
            MenuItems.Add(optionsMenuEntry);

            MenuItems.Add(quitGameMenuEntry);
        }

        private void OptionsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
        }

        void QuitGameMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            MediaPlayer.Stop();
            // The loop variable is never used: each pass calls ExitScreen on this pause screen,
            // once for every screen the manager holds.
            foreach (GameScreen s in ScreenManager.GetScreens())
            {
                ExitScreen();
            }
            // The title screen is added after the pause screen starts exiting, so it opens for the
            // player who controlled the pause menu.
            ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
        }
    }
}
