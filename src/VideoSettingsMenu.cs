/*
 * Lets the player cycle through five fixed resolutions and a fullscreen flag, with the pending
 * choice shown in the menu text. The choices are written to the shared options and the graphics
 * device only when Apply is chosen, and Back leaves without applying them. The indices start at
 * the first resolution and at "False", not at the current options.
 */
using Microsoft.Xna.Framework;

namespace TellaNo
{
    class VideoSettingsMenu: MenuScreen
    {
        MenuItem resolutionMenuItem;
        MenuItem fullscreenMenuItem;
        MenuItem applyMenuItem;
        MenuItem backMenuItem;

        /// <summary>
        /// This order must match the cases in applyMenuItemSelected, which map each index to its
        /// width and height.
        /// </summary>
        static string[] resolution = {"1920 x 1080","1680 x 1050","1280 x 720",
                                      "1024 x 768","800 x 600"};
        /// <summary>
        /// Index 0 turns fullscreen on and index 1 turns it off, matching the second switch in
        /// applyMenuItemSelected.
        /// </summary>
        static string[] fullscreen = { "True", "False" };

        int currentResolution;
        int currentFullscreen = 1;

        public VideoSettingsMenu()
            : base("Video Settings", 6)
        {

            // The empty text is filled in by SetMenuEntryText at the end of the constructor.
            resolutionMenuItem = new MenuItem(string.Empty, "Change the games resolution then select apply. WARNING! Selecting non-native resolutions may break the game, use at your own risk!");
            fullscreenMenuItem = new MenuItem(string.Empty, "Toggle whether the game runs in fullscreen mode.");
            applyMenuItem = new MenuItem("Apply", "Apply selection.");
            backMenuItem = new MenuItem("Back", "Return to the previous menu.");

            resolutionMenuItem.Selected += resolutionMenuItemSelected;
            fullscreenMenuItem.Selected += fullscreenMenuItemSelected;
            applyMenuItem.Selected += applyMenuItemSelected;
            backMenuItem.Selected += Cancel;

            MenuItems.Add(resolutionMenuItem);
            MenuItems.Add(fullscreenMenuItem);
            MenuItems.Add(applyMenuItem);
            MenuItems.Add(backMenuItem);

            SetMenuEntryText();
        }

        void SetMenuEntryText()
        {
            resolutionMenuItem.Text = "Resolution: " + resolution[currentResolution];
            fullscreenMenuItem.Text = "Fullscreen: " + fullscreen[currentFullscreen];
        }

        void resolutionMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Wraps around, so from index 4 (800 x 600) the next press goes back to 0 (1920 x
            // 1080).
            currentResolution = (currentResolution + 1) % resolution.Length;
            SetMenuEntryText();
        }

        void fullscreenMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentFullscreen = (currentFullscreen + 1) % fullscreen.Length;
            SetMenuEntryText();
        }

        void applyMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Only the options are set here; the graphics device is changed afterwards from those
            // options.
            switch (currentResolution)
            {
                case 0: ScreenManager.options.ResolutionHeight = 1080;
                    ScreenManager.options.ResolutionWidth = 1920;
                    break;
                case 1: ScreenManager.options.ResolutionHeight = 1050;
                    ScreenManager.options.ResolutionWidth = 1680;
                    break;
                case 2: ScreenManager.options.ResolutionHeight = 720;
                    ScreenManager.options.ResolutionWidth = 1280;
                    break;
                case 3: ScreenManager.options.ResolutionHeight = 768;
                    ScreenManager.options.ResolutionWidth = 1024;
                    break;
                case 4: ScreenManager.options.ResolutionHeight = 600;
                    ScreenManager.options.ResolutionWidth = 800;
                    break;
            }

            switch (currentFullscreen)
            {
                case 0: ScreenManager.options.Fullscreen = true;
                    break;
                case 1: ScreenManager.options.Fullscreen = false;
                    break;
            }

            // Apply the graphic settings chosen by the player
            ScreenManager.graphics.PreferredBackBufferWidth = ScreenManager.options.ResolutionWidth;
            ScreenManager.graphics.PreferredBackBufferHeight = ScreenManager.options.ResolutionHeight;
            ScreenManager.graphics.IsFullScreen = ScreenManager.options.Fullscreen;
            ScreenManager.graphics.ApplyChanges();
        }
    }
}
