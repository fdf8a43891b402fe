#region File Description
/// <summary>
/// Scor screen
/// </summary>
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TellaNo
{

    /// <summary>
    /// Scor screen which appear after the game is over
    /// </summary>
    class ScoreBoardScreen : GameScreen
    {


        #region Fields
        /// <summary>
        /// Created lazily in LoadContent from the game's service provider with the "Content" root
        /// folder. UnloadContent releases whatever it has loaded, so it must not be null by the
        /// time that runs.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// Latest scores copied from VehicleList in Update. They start at 0 and keep their last
        /// value when a player slot is inactive. The ranking comparisons in Update read these
        /// fields directly.
        /// </summary>
        int p1Score = 0;
        int p2Score = 0;
        int p3Score = 0;
        int p4Score = 0;
        /// <summary>
        /// Text drawn for each player row. Update rebuilds all four every frame and leaves an
        /// inactive slot as an empty string.
        /// </summary>
        string p1String = "";
        string p2String = "";
        string p3String = "";
        string p4String = "";

        /// <summary>
        /// Kept by reference from the constructor's argument. Index 0 holds player 1, index 1
        /// player 2, and so on. Update reads the score of each active entry on every frame.
        /// </summary>
        List<Vehicle> VehicleList;

        Vector3 targetPosition = new Vector3(0, 0, 0);

        /// <summary>
        /// Half of each row's measured text size. Draw recomputes these every frame and uses them
        /// both to centre each row horizontally and to space the rows vertically.
        /// </summary>
        Vector2 size1;
        Vector2 size2;
        Vector2 size3;
        Vector2 size4;

        #endregion
        #region Initialization
        /// <summary>
        /// Takes the vehicles whose scores are shown. The list needs at least as many entries as
        /// options.NumberOfPlayers, because Update indexes it up to that count and a List indexer
        /// throws ArgumentOutOfRangeException past its end.
        /// </summary>
        public ScoreBoardScreen(List<Vehicle> VehicleList)
        {

            // A zero on-transition shows the board at full strength at once. The 1.5-second
            // off-transition is the span over which TransitionAlpha, multiplied into the text
            // colour in Draw, changes as the screen leaves.
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            TransitionOffTime = TimeSpan.FromSeconds(1.5);
            this.VehicleList = VehicleList;
        }
        #endregion
        #region loading and unloading information

        /// <summary>
        /// Creates the content manager only on the first call, so a repeated call keeps the
        /// existing one. No assets are loaded here; Draw uses only the screen manager's shared
        /// font.
        /// </summary>
        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

          
        }

        /// <summary>
        /// Unload the Content
        /// </summary>
        public override void UnloadContent()
        {
            // Releases assets loaded through this screen's manager. It relies on LoadContent
            // having run first; otherwise content is null and this call throws
            // NullReferenceException.
            content.Unload();
        }
        #endregion

        /// <summary>
        /// Input handling
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;
            // When the controlling player triggers IsNextScreen, this screen exits and a new
            // TitleScreen is added for the same ControllingPlayer. The base handler still runs
            // afterwards on every call, whether or not the screen changed.
            if (input.IsNextScreen(ControllingPlayer, out playerIndex))
            {
                this.ExitScreen();
                ScreenManager.AddScreen(new TitleScreen(), ControllingPlayer);
            }
            base.HandleInput(input);
        }//end exit with an y key press or click

        #region Update and Draws
        /// <summary>
        /// Updates
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

           
                //only update the score is a player is active
                if (ScreenManager.options.NumberOfPlayers > 0)
                {
                    // Reads player 1's score fresh every frame, so the board follows any change to
                    // VehicleList[0].score. The plain "Player 1: 12" form written here survives
                    // only if no ranking block below replaces it, which is what happens with
                    // exactly one player.
                    p1Score = VehicleList[0].score;
                    p1String = String.Format("Player 1: {0}", p1Score);
                    
                }
                else
                {
                    // With NumberOfPlayers at 0 the row is blanked, but p1Score keeps its previous
                    // value (0 if it was never read).
                    p1String = "";
                }

                if (ScreenManager.options.NumberOfPlayers > 1)
                {
                    p2Score = VehicleList[1].score;
                    p2String = String.Format("Player 2: {0}", p2Score);
                }
                else
                {
                    p2String = "";
                }

                if (ScreenManager.options.NumberOfPlayers > 2)
                {
                    p3Score = VehicleList[2].score;
                    p3String = String.Format("Player 3: {0}", p3Score);
                }
                else
                {
                    p3String = "";
                }

                // Each slot follows the same pattern with a higher threshold. With NumberOfPlayers
                // at 3, slots 1 to 3 are read from indexes 0 to 2 and slot 4 is blanked, so
                // VehicleList[3] is never touched.
                if (ScreenManager.options.NumberOfPlayers > 3)
                {
                    p4Score = VehicleList[3].score;
                    p4String = String.Format("Player 4: {0}", p4Score);
                }
                else
                {
                    p4String = "";
                }

                #region Player Ranking

                // Two-player ranking. Once two or more players are active, exactly one of these
                // three branches matches and replaces the plain strings with the "Player n :score
                // place" form. Example: scores 7 and 4 give "Player 1 :7  1st" and "Player 2 :4
                // 2nd"; scores 5 and 5 give "1st" to both.
                if ((ScreenManager.options.NumberOfPlayers > 1) && (p1Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                }//end P1 Won/P2 placed second
                else if ((ScreenManager.options.NumberOfPlayers > 1) && (p2Score > p1Score))
                {
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  1st";
                }//end P2 Won/P1 placed second
                else if ((ScreenManager.options.NumberOfPlayers > 1) && (p1Score == p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";

                }//end tie for player 1,2

                // The three-player blocks are separate ifs, not an else-if chain, so a matching
                // block overwrites the player 1 and 2 strings set by the two-player block. Their
                // conditions cover the 13 possible orderings of three scores, one ordering each,
                // so with three or more players exactly one of them sets all three strings.
                // Example: 9, 6, 2 gives 1st, 2nd, 3rd here.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p1Score > p2Score) && (p1Score > p3Score) && (p2Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                }//end player 1 wins
                // Player 1 leads and player 3 beats player 2. Scores 9, 2, 6 give player 1 "1st",
                // player 3 "2nd" and player 2 "3rd". The strings are assigned out of player order,
                // but each still names its own player and score.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p1Score > p2Score) && (p3Score > p2Score) && (p1Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                }
                // All three scores are equal, so every row reads "1st"; for example 4, 4, 4 gives
                // "Player 1 :4  1st" and the same place for players 2 and 3.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p1Score == p2Score) && (p1Score == p3Score) && (p2Score == p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";


                }
                // Tied players at the top share "1st" and the next score drops to "3rd", skipping
                // "2nd": 8, 8, 3 gives 1st, 1st, 3rd.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p1Score == p2Score) && (p1Score > p3Score) && (p2Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                }
                // Players 2 and 3 share the top and player 1 is last: scores 2, 7, 7 give player 1
                // "3rd" and both others "1st".
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p2Score > p1Score) && (p3Score > p1Score) && (p2Score == p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";

                }
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p3Score == p1Score) && (p3Score > p2Score) && (p1Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  3rd";

                }
                // Tied players at the bottom share the lowest place rather than "2nd": 9, 4, 4
                // gives player 1 "1st" and players 2 and 3 "3rd". The next two blocks apply the
                // same rule with a different leader.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p1Score > p2Score) && (p1Score > p3Score) && (p2Score == p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                }
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p2Score > p1Score) && (p2Score > p3Score) && (p1Score == p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                }
                // Player 3 leads over tied players 1 and 2: 4, 4, 9 gives 3rd, 3rd, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p3Score > p2Score) && (p3Score > p1Score) && (p2Score == p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                }
                // The remaining strict orders place each player 1st, 2nd or 3rd by position. For
                // example, 6, 9, 2 gives player 2 "1st", player 1 "2nd" and player 3 "3rd".
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p2Score > p1Score) && (p1Score > p3Score) && (p2Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                }
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p2Score > p3Score) && (p3Score > p1Score) && (p2Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                }
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p3Score > p2Score) && (p3Score > p1Score) && (p2Score > p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                }
                if ((ScreenManager.options.NumberOfPlayers > 2) && (p3Score > p2Score) && (p3Score > p1Score) && (p1Score > p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                }
                // The four-player blocks run after the three-player ones, again as independent
                // ifs. A match overwrites the three strings set above and replaces p4String's
                // plain "Player 4: n" form. If no condition here matches a set of scores, the
                // earlier strings are what Draw shows. Example: 10, 7, 4, 1 matches this block and
                // gives 1st, 2nd, 3rd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score > p3Score) && (p3Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                // Tied players in the middle share "2nd" and the next place is "4th": 8, 5, 5, 2
                // gives 1st, 2nd, 2nd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score == p3Score) && (p3Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Players 2 and 4 tie below the leader and player 3 is last: 9, 5, 1, 5 (players 1
                // to 4) gives 1st, 2nd, 4th, 2nd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score == p4Score) && (p4Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p3Score) && (p3Score == p4Score) && (p4Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                // All four scores are equal, so each row reads "1st", as with 3, 3, 3, 3.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score == p3Score) && (p3Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                }
                // A three-way tie on top with player 4 below: 6, 6, 6, 1 gives three "1st" rows
                // and player 4 "4th".
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score == p3Score) && (p3Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score == p4Score) && (p4Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p3Score) && (p3Score == p4Score) && (p4Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                // Players 2, 3 and 4 tie above player 1: 1, 6, 6, 6 gives 4th, 1st, 1st, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p3Score) && (p3Score == p4Score) && (p4Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }

                // Two pairs: the upper pair shares "1st" and the lower pair shares "4th", so 6, 6,
                // 3, 3 gives 1st, 1st, 4th, 4th. As in the three-player blocks, a tie at the
                // bottom takes the last place.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score > p3Score) && (p3Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score > p3Score) && (p3Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Three players tied below a single leader all take "4th": 9, 2, 2, 2 gives 1st,
                // 4th, 4th, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score == p3Score) && (p3Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // A top pair followed by two distinct scores: 7, 7, 4, 1 gives 1st, 1st, 3rd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score > p3Score) && (p3Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p3Score) && (p3Score > p2Score) && (p2Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Player 1 leads, player 3 is second, and players 2 and 4 tie last: 9, 2, 5, 2
                // gives 1st, 4th, 2nd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p3Score) && (p3Score > p2Score) && (p2Score == p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p3Score) && (p3Score > p2Score) && (p2Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p4Score) && (p4Score > p2Score) && (p2Score == p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                // Player 1 leads, player 4 is second, and players 2 and 3 tie at the bottom: 9, 3,
                // 3, 5 gives 1st, 4th, 4th, 2nd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p4Score) && (p4Score > p2Score) && (p2Score == p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p4Score) && (p4Score > p2Score) && (p2Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p2Score) && (p2Score > p4Score) && (p4Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p3Score) && (p3Score > p2Score) && (p2Score > p4Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p3Score) && (p3Score > p4Score) && (p4Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p4Score) && (p4Score > p2Score) && (p2Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score > p4Score) && (p4Score > p3Score) && (p3Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                // Player 2 leads and player 1 is last: 2, 9, 7, 5 (players 1 to 4) gives 4th, 1st,
                // 2nd, 3rd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p3Score) && (p3Score > p4Score) && (p4Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p3Score) && (p3Score == p4Score) && (p4Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }
                // Players 1 and 3 tie between a leading player 2 and a last player 4: 5, 9, 5, 1
                // gives 2nd, 1st, 2nd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p3Score) && (p3Score == p1Score) && (p1Score > p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score == p4Score) && (p4Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p3Score) && (p3Score > p4Score) && (p4Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p3Score) && (p3Score > p1Score) && (p1Score > p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Players 2 and 4 share the top, then player 1, then player 3: 5, 8, 1, 8 gives
                // 3rd, 1st, 4th, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p4Score) && (p4Score > p1Score) && (p1Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p4Score) && (p4Score > p3Score) && (p3Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score == p3Score) && (p3Score > p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score == p4Score) && (p4Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";

                }
                // Player 2 first, then players 3, 1 and 4: 6, 9, 7, 2 gives 3rd, 1st, 2nd, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p3Score) && (p3Score > p1Score) && (p1Score > p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p4Score) && (p4Score > p3Score) && (p3Score > p1Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";


                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p4Score) && (p4Score > p1Score) && (p1Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";


                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score > p4Score) && (p4Score > p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";


                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score > p3Score) && (p3Score > p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                // Player 3 first, then players 4, 1 and 2: 4, 1, 9, 6 gives 3rd, 4th, 1st, 2nd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p4Score) && (p4Score > p1Score) && (p1Score > p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";


                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p4Score) && (p4Score > p2Score) && (p2Score > p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";



                }
                // Player 3 first, then players 2, 1 and 4: 4, 6, 9, 1 gives 3rd, 2nd, 1st, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p2Score) && (p2Score > p1Score) && (p1Score > p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p2Score) && (p2Score > p4Score) && (p4Score > p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";



                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score > p4Score) && (p4Score > p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";

                }
                // Players 3 and 4 tie on top and players 1 and 2 tie below them: 2, 2, 8, 8 gives
                // 4th, 4th, 1st, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score == p4Score) && (p4Score > p1Score) && (p1Score == p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p2String = "Player 2 :" + p2Score + "  4th";


                }
                // These conditions compare players 1 and 2 against player 4 rather than against
                // each other. Together they mean players 1, 2 and 4 hold one equal score below
                // player 3: 3, 3, 9, 3 gives 4th, 4th, 1st, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p4Score) && (p1Score == p4Score) && (p2Score == p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score == p2Score) && (p2Score > p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score == p2Score) && (p2Score > p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  4th";

                }
                // Player 3 first, players 2 and 4 tied second, player 1 last: 1, 5, 9, 5 gives
                // 4th, 2nd, 1st, 2nd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p2Score) && (p2Score == p4Score) && (p4Score > p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score == p4Score) && (p4Score > p1Score) && (p1Score > p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score == p4Score) && (p4Score > p2Score) && (p2Score > p1Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";

                }
                // Player 4 first, then players 3, 2 and 1: 1, 4, 7, 10 gives 4th, 3rd, 2nd, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p3Score) && (p3Score > p2Score) && (p2Score > p1Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score > p2Score) && (p2Score > p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";

                }
                // Player 4 alone on top over three equal scores: 2, 2, 2, 8 gives 4th, 4th, 4th,
                // 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score == p2Score) && (p2Score == p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score == p2Score) && (p2Score > p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";

                }
                // Player 4 leads, players 1 and 3 tie second, player 2 is last: 5, 1, 5, 9 gives
                // 2nd, 4th, 2nd, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score == p3Score) && (p3Score > p2Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p2Score) && (p2Score == p3Score) && (p3Score > p1Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                }

                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p2Score) && (p2Score > p1Score) && (p1Score > p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p2Score) && (p2Score > p3Score) && (p3Score > p1Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p1String = "Player 1 :" + p1Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score > p3Score) && (p3Score > p2Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";

                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p3Score) && (p3Score > p1Score) && (p1Score > p2Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";

                }
                // Player 4 first and player 3 second, with tied players 1 and 2 sharing "4th": 2,
                // 2, 5, 9 gives 4th, 4th, 2nd, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p3Score) && (p3Score > p1Score) && (p1Score == p2Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p4Score) && (p4Score > p1Score) && (p1Score == p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                // Player 2 leads three equal scores: 2, 9, 2, 2 gives 4th, 1st, 4th, 4th.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score == p3Score) && (p3Score == p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p4Score) && (p4Score > p1Score) && (p1Score == p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                // Player 4 leads, player 2 is second, and players 1 and 3 tie last: 2, 6, 2, 9
                // gives 4th, 2nd, 4th, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p2Score) && (p2Score > p1Score) && (p1Score == p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score == p3Score) && (p3Score > p1Score) && (p1Score == p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p2Score) && (p2Score > p1Score) && (p1Score == p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p4Score) && (p4Score > p1Score) && (p1Score == p3Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p3Score) && (p3Score > p1Score) && (p1Score == p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  2nd";
                    p1String = "Player 1 :" + p1Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Player 4 leads, player 1 is second, and players 2 and 3 tie last: 6, 3, 3, 9
                // gives 2nd, 4th, 4th, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p4Score > p1Score) && (p1Score > p2Score) && (p2Score == p3Score))
                {
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score > p2Score) && (p2Score == p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Player 3 leads, players 1 and 4 tie second, player 2 is last: 5, 1, 9, 5 gives
                // 2nd, 4th, 1st, 2nd.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score == p4Score) && (p4Score > p2Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p4String = "Player 4 :" + p4Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p2Score > p1Score) && (p1Score > p3Score) && (p3Score == p4Score))
                {
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Players 1 and 4 share the top, then player 3, then player 2: 8, 1, 4, 8 gives
                // 1st, 4th, 3rd, 1st.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p4Score) && (p4Score > p3Score) && (p3Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p3Score) && (p3Score > p4Score) && (p4Score > p2Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p2String = "Player 2 :" + p2Score + "  4th";
                }
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p3Score > p1Score) && (p1Score > p2Score) && (p2Score > p4Score))
                {
                    p3String = "Player 3 :" + p3Score + "  1st";
                    p1String = "Player 1 :" + p1Score + "  2nd";
                    p2String = "Player 2 :" + p2Score + "  3rd";
                    p4String = "Player 4 :" + p4Score + "  4th";
                }
                // Last ranking block: players 1 and 2 tie on top, player 4 is third and player 3
                // is last, so 7, 7, 2, 5 gives 1st, 1st, 4th, 3rd. After this, the four strings
                // hold whatever the last matching block wrote, and Draw renders that text.
                if ((ScreenManager.options.NumberOfPlayers > 3) && (p1Score == p2Score) && (p2Score > p4Score) && (p4Score > p3Score))
                {
                    p1String = "Player 1 :" + p1Score + "  1st";
                    p2String = "Player 2 :" + p2Score + "  1st";
                    p4String = "Player 4 :" + p4Score + "  3rd";
                    p3String = "Player 3 :" + p3Score + "  4th";
                }

                #endregion
            
            // base.Update always receives false for coveredByOtherScreen, whatever value this
            // method was given, so the base class treats this screen as uncovered even when
            // another screen lies over it.
            base.Update(gameTime, otherScreenHasFocus, false);
        }//end update



        /// <summary>
        /// Draws the score screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // Anchor for all rows: the horizontal centre and a quarter of the height, computed
            // with integer division. A 1280x720 viewport gives (640, 180).
            Vector2 centerGrid = new Vector2(viewport.Width / 2, viewport.Height / 4);

            // Halving the measured size gives half-width and half-height; a row measuring 100x24
            // makes size1 (50, 12).
            size1 = ScreenManager.Font.MeasureString(p1String) / 2;
            size2 = ScreenManager.Font.MeasureString(p2String) / 2;
            size3 = ScreenManager.Font.MeasureString(p3String) / 2;
            size4 = ScreenManager.Font.MeasureString(p4String) / 2;
            // The title keeps its full measured size; its horizontal centring is halved at the
            // draw call instead.
            Vector2 size5 = ScreenManager.Font.MeasureString("Scores");


         


            // White scaled by TransitionAlpha, so all text fades together with the screen's
            // transition; at alpha 0.5 each channel is halved.
            Color color = Color.White;
            color *= TransitionAlpha;

            ScreenManager.GraphicsDevice.BlendState = BlendState.Opaque;

            spriteBatch.Begin();
            // Each row is centred on x by subtracting its half-width, and subtracting a negative y
            // moves it down. With centerGrid (640, 180) and half-size (50, 12), row 1 starts at
            // (590, 192).
            spriteBatch.DrawString(ScreenManager.Font, p1String, centerGrid - new Vector2(size1.X, -size1.Y), color);
            // Row n sits n times (its own half-height + 5) below the anchor. With a half-height of
            // 12, rows 2, 3 and 4 start at y 214, 231 and 248.
            spriteBatch.DrawString(ScreenManager.Font, p2String, centerGrid - new Vector2(size2.X, 2 * -(size2.Y + 5)), color);
            spriteBatch.DrawString(ScreenManager.Font, p3String, centerGrid - new Vector2(size3.X, 3 * -(size3.Y + 5)), color);
            spriteBatch.DrawString(ScreenManager.Font, p4String, centerGrid - new Vector2(size4.X, 4 * -(size4.Y + 5)), color);
            // The title is centred on x and raised 150 pixels above the anchor; on a
            // 720-pixel-high viewport its top lands at y 30.
            spriteBatch.DrawString(ScreenManager.Font, "Scores", centerGrid - new Vector2(size5.X / 2, 150), color);


            // End submits the queued strings, so all five DrawString calls must stay between Begin
            // and End.
            spriteBatch.End();


        }//end draw


        #endregion
    }//end class
}//end namespace
