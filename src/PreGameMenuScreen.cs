/*
 * Builds a four-entry pre-game menu. Passing menu 0 makes MenuScreen draw the "Pre Game Menu" name
 * as a text title. The two play entries differ only in the IsSplitScreen value they assign before
 * adding a GamePlayScreen. Generate Level adds CreateScreen, and Cancel exits through MenuScreen's
 * handler.
 */
#region Using Statements

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using TellaNo;

#endregion

namespace TellaNo
{
    class PreGameMenuScreen : MenuScreen
    {

        public PreGameMenuScreen()
            : base("Pre Game Menu", 0)
        {
            // Build menu items
            MenuItem singlePlayerMenuItem = new MenuItem("Single Player (Without Level)", "");
            MenuItem splitScreenMenuItem = new MenuItem("Split Screen (Without Level)", "");
            MenuItem generateLevelMenuItem = new MenuItem("Generate Level", "");
            MenuItem cancelMenuItem = new MenuItem("Cancel", "");

            // Hook up menu event handlers.
            singlePlayerMenuItem.Selected += SinglePlayerMenuItemSelected;
            splitScreenMenuItem.Selected += SplitScreenMenuItemSelected;
            generateLevelMenuItem.Selected += CreateLevelMenuItemSelected;
            cancelMenuItem.Selected += Cancel;

            // Add entries to the menu.
            MenuItems.Add(singlePlayerMenuItem);
            MenuItems.Add(splitScreenMenuItem);
            MenuItems.Add(generateLevelMenuItem);
            MenuItems.Add(cancelMenuItem);
        }

        void SinglePlayerMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // IsSplitScreen is set on this menu screen itself; the new GamePlayScreen is
            // constructed without any arguments.
            IsSplitScreen = false;
            ScreenManager.AddScreen(new GamePlayScreen(), ControllingPlayer);
        }

        void SplitScreenMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            IsSplitScreen = true;
            ScreenManager.AddScreen(new GamePlayScreen(), ControllingPlayer);
        }

        /// <summary>
        /// This menu is not exited here; it is only covered by the CreateScreen added on top of it.
        /// </summary>
        void CreateLevelMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Open the level generation menu.
            ScreenManager.AddScreen(new CreateScreen(), ControllingPlayer);
        }
    }
}
