/*
 * Lets players pick match settings by cycling menu entries, then writes the picks into
 * ScreenManager.options and starts a GamePlayScreen. Each setting is an index into a static label
 * array. A Selected handler advances the index with modulo wrap-around and calls SetMenuEntryText,
 * which rebuilds every label from the current indices. The number-of-players handler also rebuilds
 * the tail of MenuItems so that one vehicle entry shows per player, with Play Game and Back kept
 * last. Nothing reaches the options object until Play Game is chosen, which converts each index
 * into the value the game uses.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Threading;

namespace TellaNo
{
    class PlayerOptionsMenuScreen:MenuScreen
    {
        /// <summary>
        /// Creates an instance of the options menu screen
        /// </summary>
        public PlayerOptionsMenuScreen()
            : base("Player Options", 3)
        {
            // Initialise menu items
            gameDurationMenuItem = new MenuItem("Game Duration: " + gameDuration[currentDuration], 
                "Select maximum game timer.");
            scoreLimitMenuItem = new MenuItem("Score Limit: " + scoreLimit[currentScoreLimit], 
                "Select maximum score limit.");
            // The duration and score labels are built here from the starting indices. The other
            // entries begin with empty text, which SetMenuEntryText fills at the end of the
            // constructor.
            numberOfPlayersMenuItem = new MenuItem(string.Empty,
                "Select the number of players you wish to have.");
            player1VehicleMenuItem = new MenuItem(string.Empty,
                "Toggle between vehicles, a fast flight low manouverability jet, or a slow flying high manouverability hovership.");
            player2VehicleMenuItem = new MenuItem(string.Empty,
                "Toggle between vehicles, a fast flight low manouverability jet, or a slow flying high manouverability hovership.");
            player3VehicleMenuItem = new MenuItem(string.Empty,
                "Toggle between vehicles, a fast flight low manouverability jet, or a slow flying high manouverability hovership.");
            player4VehicleMenuItem = new MenuItem(string.Empty,
                "Toggle between vehicles, a fast flight low manouverability jet, or a slow flying high manouverability hovership.");
            playGameMenuItem = new MenuItem("Play Game",
                "Enter game with selected players.");
            backMenuItem = new MenuItem("Back",
                "Return to the previous menu.");

            
            // Hook up menu event handlers
            gameDurationMenuItem.Selected += GameDurationMenuItemSelected;
            scoreLimitMenuItem.Selected += ScoreLimitMenuItemSelected;
            numberOfPlayersMenuItem.Selected += NumberOfPlayersMenuItemSelected;
            // Handlers are attached to all four vehicle entries now, including players 2 to 4
            // whose entries are not yet in the list, so adding those entries later needs no
            // further wiring.
            player1VehicleMenuItem.Selected += Player1VehicleMenuItemSelected;
            player2VehicleMenuItem.Selected += Player2VehicleMenuItemSelected;
            player3VehicleMenuItem.Selected += Player3VehicleMenuItemSelected;
            player4VehicleMenuItem.Selected += Player4VehicleMenuItemSelected;
            playGameMenuItem.Selected += PlayGameMenuItemSelected;
            backMenuItem.Selected += Cancel;
            
            // Add entries to the menu
            MenuItems.Add(gameDurationMenuItem);
            MenuItems.Add(scoreLimitMenuItem);
            MenuItems.Add(numberOfPlayersMenuItem);
            // Only player 1's vehicle entry is listed at first, matching the starting one-player
            // index. The entries for players 2 to 4 are inserted by
            // NumberOfPlayersMenuItemSelected.
            MenuItems.Add(player1VehicleMenuItem);
            MenuItems.Add(playGameMenuItem);
            MenuItems.Add(backMenuItem);

            // This must run after the items exist; without it the player-count and vehicle entries
            // would show blank text.
            SetMenuEntryText();
        }

        /// <summary>
        /// Rewrites all seven cycling labels, whether listed or not, so hidden vehicle entries
        /// already carry the right text when they are added back. Each label indexes its array with
        /// the matching current field, which the handlers keep in range by modulo.
        /// </summary>
        private void SetMenuEntryText()
        {
            gameDurationMenuItem.Text = "Game Duration: " + gameDuration[currentDuration];
            scoreLimitMenuItem.Text = "Score Limit: " + scoreLimit[currentScoreLimit];
            numberOfPlayersMenuItem.Text = "Number of Players: " + numberOfPlayers[currentNumberOfPlayers];
            player1VehicleMenuItem.Text = "Player 1: " + player1Vehicle[currentPlayer1Vehicle];
            player2VehicleMenuItem.Text = "Player 2: " + player2Vehicle[currentPlayer2Vehicle];
            player3VehicleMenuItem.Text = "Player 3: " + player3Vehicle[currentPlayer3Vehicle];
            player4VehicleMenuItem.Text = "Player 4: " + player4Vehicle[currentPlayer4Vehicle];
        
        }

        /// <summary>
        /// These label tables are shared by every instance. Each array's length is the wrap point
        /// for its index. PlayGameMenuItemSelected relies on the positions; for example, position 4
        /// of gameDuration and of scoreLimit stands for no limit.
        /// </summary>
        static string[] gameDuration = { "3 Min.", "5 Min.", "10 Min.", "15 Min.", "No Timer" };
        static string[] scoreLimit = { "25", "50", "75", "100", "No Limit" };
        static string[] numberOfPlayers = { "1", "2", "3", "4"};
        static string[] player1Vehicle = { "Lancer", "Hoverything X-170", "Juggernaut", "Striker"};
        static string[] player2Vehicle = { "Lancer", "Hoverything X-170", "Juggernaut", "Striker" };
        static string[] player3Vehicle = { "Lancer", "Hoverything X-170", "Juggernaut", "Striker" };
        static string[] player4Vehicle = { "Lancer", "Hoverything X-170", "Juggernaut", "Striker" };

        
        /// <summary>
        /// Event handler for when the Number of Players menu entry is selected.
        /// </summary>
        void NumberOfPlayersMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Steps the index 0→1→2→3→0. The index is the player count minus one, so the label
            // shown is numberOfPlayers[index].
            currentNumberOfPlayers = (currentNumberOfPlayers + 1) % numberOfPlayers.Length;
            // The blocks below are not exclusive: for a larger index every earlier block runs
            // first, and each later one strips and re-adds the vehicle entries again, so the last
            // matching block decides which entries remain. Each block begins by removing the
            // player 2–4, Play Game and Back entries so that none is listed twice.
            if (currentNumberOfPlayers == 0)
            {
                MenuItems.Remove(player2VehicleMenuItem);
                MenuItems.Remove(player3VehicleMenuItem);
                MenuItems.Remove(player4VehicleMenuItem);
                MenuItems.Remove(playGameMenuItem);
                MenuItems.Remove(backMenuItem);
                
            }
            // Trace for index 2, three players: this block adds player 2, and the next block
            // removes it and adds players 2 and 3. The index-above-2 block is skipped, then Play
            // Game and Back are appended. That gives duration, score, players, player 1, player 2,
            // player 3, Play Game, Back.
            if (currentNumberOfPlayers > 0)
            {
                MenuItems.Remove(player2VehicleMenuItem);
                MenuItems.Remove(player3VehicleMenuItem);
                MenuItems.Remove(player4VehicleMenuItem);
                MenuItems.Remove(playGameMenuItem);
                MenuItems.Remove(backMenuItem);
                
                MenuItems.Add(player2VehicleMenuItem);
            }
            if (currentNumberOfPlayers > 1)
            {
                MenuItems.Remove(player2VehicleMenuItem);
                MenuItems.Remove(player3VehicleMenuItem);
                MenuItems.Remove(player4VehicleMenuItem);
                MenuItems.Remove(playGameMenuItem);
                MenuItems.Remove(backMenuItem);
                
                MenuItems.Add(player2VehicleMenuItem);
                MenuItems.Add(player3VehicleMenuItem);
                
            }
            if (currentNumberOfPlayers > 2)
            {
                MenuItems.Remove(player2VehicleMenuItem);
                MenuItems.Remove(player3VehicleMenuItem);
                MenuItems.Remove(player4VehicleMenuItem);
                MenuItems.Remove(playGameMenuItem);
                MenuItems.Remove(backMenuItem);
                
                MenuItems.Add(player2VehicleMenuItem);
                MenuItems.Add(player3VehicleMenuItem);
                MenuItems.Add(player4VehicleMenuItem);
            }
            // Play Game and Back are appended after whatever vehicle entries remain, so they
            // always end the list. For index 0 this restores the original six-entry menu.
            MenuItems.Add(playGameMenuItem);
            MenuItems.Add(backMenuItem);
            SetMenuEntryText();
        }

        /// <summary>
        /// The vehicle handlers cycle through the four names with modulo, so the press after
        /// Striker returns to Lancer.
        /// </summary>
        void Player1VehicleMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentPlayer1Vehicle = (currentPlayer1Vehicle + 1) % player1Vehicle.Length;
            SetMenuEntryText();
        }
        void Player2VehicleMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentPlayer2Vehicle = (currentPlayer2Vehicle + 1) % player2Vehicle.Length;
            SetMenuEntryText();
        }
        void Player3VehicleMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // This cycles only when the player-count index is above 0, meaning two or more players
            // are chosen. Otherwise the press leaves the choice unchanged.
            if (currentNumberOfPlayers > 0)
            {
                currentPlayer3Vehicle = (currentPlayer3Vehicle + 1) % player3Vehicle.Length;
                SetMenuEntryText();
            }
            
        }
        void Player4VehicleMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // This requires an index above 1, meaning three or more players are chosen.
            if (currentNumberOfPlayers > 1)
            {
                currentPlayer4Vehicle = (currentPlayer4Vehicle + 1) % player4Vehicle.Length;
                SetMenuEntryText();
            }
        }
        /// <summary>
        /// There are five durations, and index 4 is No Timer.
        /// </summary>
        void GameDurationMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentDuration = (currentDuration + 1) % gameDuration.Length;
            SetMenuEntryText();
        }
        void ScoreLimitMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            currentScoreLimit = (currentScoreLimit + 1) % scoreLimit.Length;
            SetMenuEntryText();
        }

        void PlayGameMenuItemSelected(object sender, PlayerIndexEventArgs e)
        {
            // Converts the zero-based index to a count; for example, index 2 gives 3 players.
            ScreenManager.options.NumberOfPlayers = currentNumberOfPlayers + 1;

            #region playerVehicles
            // Each vehicle index maps to the same number. The modulo in the handlers keeps it
            // within 0–3, so the final else covers 3 (Striker). Choices for players beyond the
            // selected count are still written.
            if (currentPlayer1Vehicle == 0)
            {
                // Lancer
                ScreenManager.options.P1VehicleChoice = 0;
            }
            else if (currentPlayer1Vehicle == 1)
            {
                // Hoverything X-170
                ScreenManager.options.P1VehicleChoice = 1;
            }
            else if (currentPlayer1Vehicle == 2)
            {
                ScreenManager.options.P1VehicleChoice = 2;
            }
            else
            {
                ScreenManager.options.P1VehicleChoice = 3;
            }
            if (currentPlayer2Vehicle == 0)
            {
                // Lancer
                ScreenManager.options.P2VehicleChoice = 0;
            }
            else if (currentPlayer2Vehicle == 1)
            {
                // Hoverything X-170
                ScreenManager.options.P2VehicleChoice = 1;
            }
            else if (currentPlayer2Vehicle == 2)
            {
                ScreenManager.options.P2VehicleChoice = 2;
            }
            else
            {
                ScreenManager.options.P2VehicleChoice = 3;
            }
            if (currentPlayer3Vehicle == 0)
            {
                // Lancer
                ScreenManager.options.P3VehicleChoice = 0;
            }
            else if (currentPlayer3Vehicle == 1)
            {
                // Hoverything X-170
                ScreenManager.options.P3VehicleChoice = 1;
            }
            else if (currentPlayer3Vehicle == 2)
            {
                ScreenManager.options.P3VehicleChoice = 2;
            }
            else
            {
                ScreenManager.options.P3VehicleChoice = 3;
            }
            if (currentPlayer4Vehicle == 0)
            {
                // Lancer
                ScreenManager.options.P4VehicleChoice = 0;
            }
            else if (currentPlayer4Vehicle == 1)
            {
                // Hoverything X-170
                ScreenManager.options.P4VehicleChoice = 1;
            }
            else if (currentPlayer4Vehicle == 2)
            {
                ScreenManager.options.P4VehicleChoice = 2;
            }
            else
            {
                ScreenManager.options.P4VehicleChoice = 3;
            }
            #endregion playerVehicles
            #region gameDuration
            // Durations are in seconds.
            if (currentDuration == 0)
            {
                // Index 0 (3 Min.) becomes 180 seconds. The later checks are independent ifs, and
                // since the index stays in 0–4, exactly one of them assigns.
                ScreenManager.options.GameDuration = 180;
            }
            if (currentDuration == 1)
            {
                ScreenManager.options.GameDuration = 300;
            }
            if (currentDuration == 2)
            {
                ScreenManager.options.GameDuration = 600;
            }
            if (currentDuration == 3)
            {
                ScreenManager.options.GameDuration = 900;
            }
            // Changes so that score limit is still used and not time limit
            if (currentDuration == 4)
            {
                ScreenManager.options.GameDuration = 0;
            }
            #endregion gameDuration
            #region scoreLimit
            if (currentScoreLimit == 0)
            {
                // Score indices 0 to 3 map to 25, 50, 75 and 100 in steps of 25, and index 4 (No
                // Limit) stores 0.
                ScreenManager.options.ScoreLimit = 25;
            }
            if (currentScoreLimit == 1)
            {
                ScreenManager.options.ScoreLimit = 50;
            }
            if (currentScoreLimit == 2)
            {
                ScreenManager.options.ScoreLimit = 75;
            }
            if (currentScoreLimit == 3)
            {
                ScreenManager.options.ScoreLimit = 100;
            }
            // if timer is selected
            if (currentScoreLimit == 4)
            {
                ScreenManager.options.ScoreLimit = 0;
            }
            #endregion scoreLimit
            // The game screen is pushed for the screen's ControllingPlayer, and only after every
            // option field above has been assigned.
            ScreenManager.AddScreen(new GamePlayScreen(), ControllingPlayer);
        }
        /// <summary>
        /// The various menu entries
        /// </summary>
        MenuItem gameDurationMenuItem;
        MenuItem scoreLimitMenuItem;
        MenuItem numberOfPlayersMenuItem;
        MenuItem player1VehicleMenuItem;
        MenuItem player2VehicleMenuItem;
        MenuItem player3VehicleMenuItem;
        MenuItem player4VehicleMenuItem;
        MenuItem playGameMenuItem;
        MenuItem backMenuItem;

        /// <summary>
        /// These are instance fields, so each new screen starts at index 0 for every setting: 3
        /// Min., a score limit of 25, one player, and Lancer for all four players.
        /// </summary>
        int currentNumberOfPlayers = 0;
        int currentPlayer1Vehicle = 0;
        int currentPlayer2Vehicle = 0;
        int currentPlayer3Vehicle = 0;
        int currentPlayer4Vehicle = 0;
        int currentDuration = 0;
        int currentScoreLimit = 0;
    }
}
