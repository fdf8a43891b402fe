/*
 * Builds a three-entry audio menu. Selecting the volume entry only changes a counter local to this
 * screen and refreshes its label, Apply pushes that counter out, and Back cancels through the base
 * menu.
 */
namespace TellaNo
{
    class AudioSettingsMenu : MenuScreen
    {
        MenuItem musicVolumeMenuItem;
        MenuItem applyMenuItem;
        MenuItem backMenuItem;
        int musicVolume = 100;
        public AudioSettingsMenu() :base ("Audio Settings", 5)
        {
            musicVolumeMenuItem = new MenuItem(string.Empty, "Modify the music volume then select apply.");
            applyMenuItem = new MenuItem("Apply", "Apply selection.");
            backMenuItem = new MenuItem("Back", "Return to the previous menu.");

            musicVolumeMenuItem.Selected += musicVolumeMenuItemSelected;
            applyMenuItem.Selected += applyMenuItemSelected;
            backMenuItem.Selected += Cancel;

            MenuItems.Add(musicVolumeMenuItem);
            MenuItems.Add(applyMenuItem);
            MenuItems.Add(backMenuItem);
           

            SetMenuEntryText();
        }

        void SetMenuEntryText()
        {
            musicVolumeMenuItem.Text = "Music Volume: " + musicVolume;
            
        }

        void musicVolumeMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Each selection adds one and wraps from 100 back to 0, so the value cycles through
            // 0–100. Going from 100 to 99 therefore takes 100 selections.
            if (musicVolume < 100)
                musicVolume++;

            else
                musicVolume = 0;

            SetMenuEntryText();
        }

        void applyMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // The volume reaches options only here; Back leaves options unchanged. A new menu
            // always starts at 100. The music playing now takes it at once, at the title's level.
            ScreenManager.options.MusicVolume = musicVolume;
            // For example, a volume of 50 gives 0.5 × 50 / 100 = 0.25, and 100 gives 0.5.
            Microsoft.Xna.Framework.Media.MediaPlayer.Volume = 0.5f * musicVolume / 100;
            return;
        }
      
    }
}
