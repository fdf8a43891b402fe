/*
 * Lets the player cycle three level limits (cities, mountains, monuments) through 1, 2, 3 and 0.
 * Each change is written straight into ScreenManager.options and the labels are refreshed. The
 * Generate entry then rebuilds the shared planet on a background thread. Until an entry is first
 * selected, its label shows "1" from index 0, while options keeps whatever value it already held.
 */
using Microsoft.Xna.Framework;
using System.Threading;

namespace TellaNo
{
    class CreateLevelScreen : MenuScreen
    {

        MenuItem maxCitiesMenuItem;
        MenuItem maxMountainsMenuItem;
        MenuItem maxMonumentsMenuItem;
        MenuItem generateMenuItem;
        /// <summary>
        /// The order of these labels matches the handlers' mapping: indices 0–2 hold their index
        /// plus one, and index 3 holds "0".
        /// </summary>
        static string[] maxCities = { "1", "2", "3", "0" };
        int currentMaxCities;
        static string[] maxMountains = { "1", "2", "3", "0" };
        int currentMaxMountains;
        static string[] maxMonuments = { "1", "2", "3", "0"};
        int currentMaxMonuments;

        Thread generateThread;

        public CreateLevelScreen()
            : base("Customize Level", 2)
        {
            // Create entries for each level setting.
            maxCitiesMenuItem = new MenuItem(string.Empty, "Increase Maximum Cities.");
            maxMountainsMenuItem = new MenuItem(string.Empty, "Increase Maximum Mountains.");
            maxMonumentsMenuItem = new MenuItem(string.Empty, "Increase Maximum Monuments.");
            generateMenuItem = new MenuItem("Generate Level", "WARNING: If the total of maximums surpasses 6, frame rate issues may occur.");
            MenuItem back = new MenuItem("Back", "Return to the previous menu.");


            // Hook up menu event handlers.
            maxCitiesMenuItem.Selected += citiesMenuItemSelected;
            maxMountainsMenuItem.Selected += mountainsMenuItemSelected;
            maxMonumentsMenuItem.Selected += monumentsMenuItemSelected;
            generateMenuItem.Selected += generateLevelMenuItemSelected;
            back.Selected += Cancel;

            MenuItems.Add(maxCitiesMenuItem);
            MenuItems.Add(maxMountainsMenuItem);
            MenuItems.Add(maxMonumentsMenuItem);
            MenuItems.Add(generateMenuItem);
            MenuItems.Add(back);
            SetText();
        }

        private void SetText()
        {
            // Labels are rebuilt from the current indices, so every handler calls this after
            // changing an index.
            maxCitiesMenuItem.Text = "Maximum Cities: " + maxCities[currentMaxCities];
            maxMountainsMenuItem.Text = "Maximum Mountains: " + maxMountains[currentMaxMountains];
            maxMonumentsMenuItem.Text = "Maximum Monuments: " + maxMonuments[currentMaxMonuments]; 
        }

        void citiesMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // The index wraps with the modulo, so for example 3 becomes 0 and the cycle restarts
            // at "1".
            currentMaxCities = (currentMaxCities + 1) % maxCities.Length;

            // Index 3 is the "0" entry, so it stores 0 instead of index + 1. For example, index 1
            // stores 2.
            if (currentMaxCities != 3)
            {
                ScreenManager.options.MaxCities = (currentMaxCities+1);
            }
            else
            {
                ScreenManager.options.MaxCities = 0; 
            }
            SetText();
        }

        void mountainsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentMaxMountains = (currentMaxMountains + 1) % maxMountains.Length;
            if (currentMaxMountains != 3)
            {
                ScreenManager.options.MaxMountains = (currentMaxMountains + 1);
            }
            else
            {
                ScreenManager.options.MaxMountains = 0; 
            }
            SetText();
        }

        void monumentsMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentMaxMonuments = (currentMaxMonuments + 1) % maxMonuments.Length;
            if (currentMaxMonuments != 3)
            {
                ScreenManager.options.MaxMonuments = (currentMaxMonuments + 1);
            }
            else
            {
                ScreenManager.options.MaxMonuments = 0; 
            }
            SetText();
        }

        void generateLevelMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {

            // newPlanet(false) replaces ScreenManager's planet field once construction finishes,
            // and the menu keeps updating meanwhile. Each selection starts another thread, and
            // generateThread keeps only the most recent one.
            generateThread = new Thread(() =>
            {
                ScreenManager.newPlanet(false);

            });
            generateThread.Start(); 
        }
    }
}
