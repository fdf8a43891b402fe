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
            // Every screen the manager holds exits, the game and the menus beneath it included.
            foreach (GameScreen s in ScreenManager.GetScreens())
            {
                s.ExitScreen();
            }
            // As after the ident, the background screen is added first so that it sits beneath the
            // title screen, which opens for the player who controlled the pause menu.
            ScreenManager.AddScreen(new BackgroundScreen(), null);
            ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
        }
    }
}
