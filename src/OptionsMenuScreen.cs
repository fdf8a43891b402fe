/*
 * Builds a four-entry options menu on top of MenuScreen and wires each entry's Selected event to a
 * handler. The video and audio entries push a new settings screen through ScreenManager. Controls
 * and Back both call the inherited Cancel handler.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace TellaNo
{
    /// <summary>
    /// The options menu screen is brought up over the top of the main menu
    /// screen, and gives the user a chance to configure the game
    /// in various hopefully useful ways.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        public OptionsMenuScreen()
            : base("Options", 4)
        {

            MenuItem videoSettingsMenuItem = new MenuItem("Video Settings","Proceed to the video settings menu to modify resolution and toggle fullscreen mode.");
            MenuItem audioSettingsMenuItem = new MenuItem("Audio Settings", "Proceed to the audio settings menu to modify music and sound effect volume.");
            MenuItem controlsMenuItem = new MenuItem("Controls", "View a breakdown of the games controls.");
            MenuItem back = new MenuItem("Back", "Return to the previous menu.");

            

            videoSettingsMenuItem.Selected += videoSettingsMenuItemSelected;
            audioSettingsMenuItem.Selected += audioSettingsMenuItemSelected;
            controlsMenuItem.Selected += Cancel;
            back.Selected += Cancel;
            
            // The order of these Add calls sets the order of the entries in MenuItems.
            MenuItems.Add(videoSettingsMenuItem);
            MenuItems.Add(audioSettingsMenuItem);
            MenuItems.Add(controlsMenuItem);
            MenuItems.Add(back);
        }

        private void videoSettingsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Each selection creates a fresh settings screen and adds it for the player index
            // carried by the event, which is the player who made the choice.
            ScreenManager.AddScreen(new VideoSettingsMenu(), e.PlayerIndex);
        }

        private void audioSettingsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new AudioSettingsMenu(), e.PlayerIndex);
        }
    }
}
