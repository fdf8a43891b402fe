/*
 * Builds the menu that starts a match, with entries for a quick two-player game, for generating a
 * new planet and for the custom-game options, plus a Back entry. Each entry's Selected event is
 * wired to a handler here that adds the next screen to ScreenManager for ControllingPlayer. Back
 * reuses MenuScreen's Cancel, which exits this screen.
 */
#region Using Statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace TellaNo
{
    class CreateScreen : MenuScreen
    {

        /// <summary>
        /// Menu 2 makes MenuScreen draw the Playgame texture as the title, so the "Generate Level"
        /// string is never drawn.
        /// </summary>
        public CreateScreen() : base("Generate Level", 2)
        {
            // Build menu items
            MenuItem quickGame = new MenuItem("Quick Game", "Start a new splitscreen game with 2 players in Lancers.");
            MenuItem generateLevelMenuItem = new MenuItem("Generate New Planet", "Generate a new planet for the battle to take place on.");
            MenuItem customGameMenuItem = new MenuItem("Custom Game", "Enter the menu to customize your game, adding or removing players and selecting vehicles.");
            MenuItem cancelMenuItem = new MenuItem("Back", "Return to the previous menu.");

            // Hook up menu event handlers.
            quickGame.Selected += PlayTestMenuItemSelected;
            generateLevelMenuItem.Selected += GenerateLevelMenuItemSelected;
            customGameMenuItem.Selected += PlayerOptionsMenuItemSelected;
            cancelMenuItem.Selected += Cancel;

            // Add entries to the menu.
            MenuItems.Add(quickGame);
            MenuItems.Add(generateLevelMenuItem);
            MenuItems.Add(customGameMenuItem);
            MenuItems.Add(cancelMenuItem);
        }

        void PlayTestMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Overwrites the shared options so this path starts two players on vehicle choice 0,
            // whatever the custom menu set before.
            ScreenManager.options.NumberOfPlayers = 2;
            ScreenManager.options.P1VehicleChoice = 0;
            ScreenManager.options.P2VehicleChoice = 0;

            // The screen is added for ControllingPlayer, not e.PlayerIndex.
            ScreenManager.AddScreen(new GamePlayScreen(), ControllingPlayer);
        }

        void GenerateLevelMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Start the game with a new, auto-generating CreateLevelScreen.
            ScreenManager.AddScreen(new CreateLevelScreen(), ControllingPlayer);
        }

        void PlayerOptionsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Open the player options menu.
            ScreenManager.AddScreen(new PlayerOptionsMenuScreen(), ControllingPlayer);
        }

    }
}
