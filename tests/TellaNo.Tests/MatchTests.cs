/*
 * Runs the whole game through TestGame, feeding screens key presses and hand-built game times, and
 * checks the results in the manager's screen stack, in the options and in the back buffer's
 * pixels. Private fields and methods such as VehicleList, DrawTrail and the scoreboard's player
 * strings are reached by reflection, so renaming them breaks these tests without a compile error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace TellaNo.Tests
{
    public class MatchTests
    {
        [Fact]
        public void AThreeMinuteMatchEndsWhenItsTimeIsUpAndNotBefore()
        {
            TestGame.Run((game, manager) =>
            {
                var playerOptions = new PlayerOptionsMenuScreen();
                manager.AddScreen(playerOptions, PlayerIndex.One);
                // Game Duration reads 3 Min.; four down is Play Game.
                for (int i = 0; i < 4; i++)
                    playerOptions.HandleInput(TestGame.Press(Keys.Down));
                // Enter on Play Game pushes the match, which the next line finds as the last
                // screen on the stack.
                playerOptions.HandleInput(TestGame.Press(Keys.Enter));
                var match = Assert.IsType<GamePlayScreen>(manager.GetScreens().Last());
                // Three minutes reach the options as 180 seconds.
                Assert.Equal(180, manager.options.GameDuration);

                // Once the time is up the ships leave for 120 updates, then the scoreboard shows.
                int second = 0;
                // Each update is one second of game time, so 300 updates cover the 180 seconds and
                // the 120 leaving updates, and the scoreboard is still absent after them.
                while (second < 180 + 120)
                    match.Update(TestGame.Time(++second, 1), false, false);
                Assert.DoesNotContain(manager.GetScreens(), screen => screen is ScoreBoardScreen);

                // The 301st update is the first to remove the match and push the scoreboard in its
                // place.
                match.Update(TestGame.Time(++second, 1), false, false);
                Assert.DoesNotContain(match, manager.GetScreens());
                Assert.IsType<ScoreBoardScreen>(manager.GetScreens().Last());
                // A full frame then updates and draws the new scoreboard.
                game.RunOneFrame();
            });
        }

        [Fact]
        public void AStrikerFliesForwardAndDiesOnHittingThePlanet()
        {
            TestGame.Run((game, manager) =>
            {
                Vector3 spawn = new Vector3(0, 400, 200);
                var striker = new Striker(spawn, 1, Quaternion.Identity);
                striker.LoadContent(manager.GraphicsDevice);
                striker.position = spawn;
                striker.scale = 1.5f;

                // Sixty updates of 1/60 second with identity rotation fly the ship along -Z, so
                // starting from 200 it must cover 40 to 100 units in one second.
                for (int frame = 1; frame <= 60; frame++)
                    striker.Update(TestGame.Time(frame / 60.0, 1 / 60.0));
                Assert.InRange(striker.position.Z, 100, 160);

                // Nose down, it falls into the sea and, dead, comes back to its spawn point.
                striker.rotation = Quaternion.CreateFromAxisAngle(Vector3.Right, -MathHelper.PiOver2);
                // Turning -90 degrees about Right maps forward (0, 0, -1) to (0, -1, 0), straight
                // down.
                int frames = 0;
                // Capped at 600 updates so a ship that never reaches the water still ends the
                // loop; the next assert fails in that case.
                while (!striker.boundingSphere.Intersects(manager.Planet.boundingWaterSphere) && frames++ < 600)
                    striker.Update(TestGame.Time(2, 1 / 60.0));
                Assert.True(frames < 600);

                striker.currentState = striker.deadState;
                // Sixty-two updates of 1/60 second, a little over one second, are enough for the
                // respawn.
                for (int frame = 0; frame < 62; frame++)
                    striker.Update(TestGame.Time(12, 1 / 60.0));
                Assert.Equal(striker.aliveState, striker.currentState);
                Assert.Equal(spawn, striker.position);
            });
        }

        [Fact]
        public void EveryFaceOfAHoverthingIsLit()
        {
            TestGame.Run((game, manager) =>
            {
                var hover = new Helicopter(Vector3.Zero, 1, Quaternion.Identity);
                hover.LoadContent(manager.GraphicsDevice);
                // The model and its vertex array are private, so they are read through the
                // Helicopter field helicopter and the HelicopterModel field vpn.
                object model = typeof(Helicopter).GetField("helicopter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hover);
                var vertices = (VertexPositionNormal[])typeof(HelicopterModel).GetField("vpn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);
                // A zero normal gives a face no direction to take light from.
                Assert.All(vertices, vertex => Assert.NotEqual(Vector3.Zero, vertex.Normal));
            });
        }

        [Fact]
        public void TrailSpritesDrawAsWholeSquares()
        {
            TestGame.Run((game, manager) =>
            {
                var camera = new Camera();
                // The camera is set by hand 10 units along +Z looking at the origin, so the trail
                // point at the origin lands in the middle of the window.
                camera.campos = new Vector3(0, 0, 10);
                camera.camup = Vector3.Up;
                camera.viewMatrix = Matrix.CreateLookAt(camera.campos, Vector3.Zero, Vector3.Up);
                camera.projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, manager.GraphicsDevice.Viewport.AspectRatio, 0.5f, 100);
                var trail = new List<Trail> { new Trail { position = Vector3.Zero } };

                manager.options.NumberOfPlayers = 1;
                // GamePlayScreen and AttractScreen1 each have their own DrawTrail, and both must
                // pass the same check.
                foreach (GameScreen screen in new GameScreen[] { new GamePlayScreen(), new AttractScreen1() })
                {
                    manager.AddScreen(screen, PlayerIndex.One);
                    // Cleared first so that the only lit pixels are the sprite's.
                    manager.GraphicsDevice.Clear(Color.Black);
                    screen.GetType().GetMethod("DrawTrail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { camera, trail });

                    Viewport window = manager.GraphicsDevice.Viewport;
                    var pixels = new Color[window.Width * window.Height];
                    manager.GraphicsDevice.GetBackBufferData(pixels);
                    var lit = Enumerable.Range(0, pixels.Length).Where(i => pixels[i].R > 128).ToList();
                    // A pixel's column is its index mod the width and its row is the index divided
                    // by the width, which gives the lit area's bounding box.
                    int width = lit.Max(i => i % window.Width) - lit.Min(i => i % window.Width) + 1;
                    int height = lit.Max(i => i / window.Width) - lit.Min(i => i / window.Width) + 1;
                    // At least nine tenths of the box must be lit: a 10 by 10 square needs 90 of
                    // its 100 pixels, which a half-drawn triangle of about 50 would not reach.
                    Assert.InRange(lit.Count, width * height * 9 / 10, width * height);
                }
            });
        }

        [Fact]
        public void AppliedMusicVolumeReachesTheMusic()
        {
            TestGame.Run((game, manager) =>
            {
                var audio = new AudioSettingsMenu();
                manager.AddScreen(audio, PlayerIndex.One);
                // From 100, one more wraps Music Volume to 0; then Apply.
                audio.HandleInput(TestGame.Press(Keys.Enter));
                audio.HandleInput(TestGame.Press(Keys.Down));
                audio.HandleInput(TestGame.Press(Keys.Enter));
                Assert.Equal(0, manager.options.MusicVolume);
                // The new volume must reach MediaPlayer at once, not just the options.
                Assert.Equal(0, MediaPlayer.Volume);

                manager.AddScreen(new TitleScreen(), PlayerIndex.One);
                // Opening the title screen afterwards must leave that volume in place.
                Assert.Equal(0, MediaPlayer.Volume);
            });
        }

        [Fact]
        public void HealthLabelsShowWholeInsideTheWindow()
        {
            TestGame.Run((game, manager) =>
            {
                // The longest label, with a Juggernaut's health, fits the 200 pixels it is
                // given at the right, and score rows 25 pixels apart do not overlap.
                Assert.InRange(manager.HUDfont1.MeasureString("Player 4 Health : 150").X, 0, 199);
                Assert.InRange(manager.HUDfont1.LineSpacing, 0, 25);

                manager.options.NumberOfPlayers = 1;
                manager.AddScreen(new GamePlayScreen(), PlayerIndex.One);
                game.RunOneFrame();
                // One frame runs the match's first update before manager.Draw renders the HUD.
                manager.Draw(TestGame.Time(1, 1 / 60.0));
                Viewport window = manager.GraphicsDevice.Viewport;
                var band = new Color[window.Width * 30];
                // Red, player one's colour, must show in the 30-pixel band from 50 to 20 pixels
                // above the window's bottom edge, where the health label is expected.
                manager.GraphicsDevice.GetBackBufferData(new Rectangle(0, window.Height - 50, window.Width, 30), band, 0, band.Length);
                Assert.Contains(Color.Red, band);
            });
        }

        [Fact]
        public void HitmarkersClearForEveryPlayerAndOnlyALivingShipRamsForAPoint()
        {
            TestGame.Run((game, manager) =>
            {
                manager.options.NumberOfPlayers = 2;
                var match = new GamePlayScreen();
                manager.AddScreen(match, PlayerIndex.One);
                game.RunOneFrame();
                List<Vehicle> ships = Ships(match);

                // Stacked top and bottom, each player's HUD lies on their own half.
                Assert.All(ships, ship => Assert.True(ship.viewport.Bounds.Contains(ship.hudRectangle.Center)));

                // Set on the second player, so the check covers more than player one.
                ships[1].hitmarker = true;
                // Seven updates of 1/60 second, about 0.12 seconds, must clear it.
                for (int frame = 0; frame < 7; frame++)
                    match.Update(TestGame.Time(1 + frame / 60.0, 1 / 60.0), false, false);
                Assert.False(ships[1].hitmarker);

                // Player 1, shot down and falling, touches player 2: nobody scores.
                ships[0].currentState = ships[0].crashingState;
                ships[0].health = 0;
                // Both ships are put at one point, so they touch on the next update.
                ships[0].position = ships[1].position = new Vector3(0, 600, 0);
                match.Update(TestGame.Time(2, 1 / 60.0), false, false);
                Assert.Equal(0, ships[0].score);
                Assert.Equal(0, ships[1].score);
            });
        }

        [Fact]
        public void ScoreRowsFollowTheRankingWithTiesInPlayerOrder()
        {
            TestGame.Run((game, manager) =>
            {
                // Each player's colour, by player number, picks out that player's row in the
                // pixels.
                Color[] colours = { Color.Red, Color.SandyBrown, Color.Blue, Color.YellowGreen };
                // Scores of players 1 to 4, then the players in the rows from the top.
                var cases = new (int[] scores, int[] rows)[]
                {
                    (new[] { 2, 0, 1 }, new[] { 1, 3, 2 }),
                    (new[] { 1, 2, 1, 0 }, new[] { 2, 1, 3, 4 }),
                    (new[] { 2, 0, 1, 3 }, new[] { 4, 1, 3, 2 }),
                    (new[] { 1, 1, 1, 0 }, new[] { 1, 2, 3, 4 }),
                };
                // In the first case the scores 2, 0, 1 put player 1 on top, then player 3 with 1,
                // then player 2 with 0; in the last case the three tied players keep player order.
                foreach (var (scores, rows) in cases)
                {
                    manager.options.NumberOfPlayers = scores.Length;
                    var match = new GamePlayScreen();
                    manager.AddScreen(match, PlayerIndex.One);
                    game.RunOneFrame();
                    List<Vehicle> ships = Ships(match);
                    for (int n = 0; n < ships.Count; n++)
                    {
                        ships[n].score = scores[n];
                        // The dead draw no markers over the rows.
                        ships[n].currentState = ships[n].deadState;
                    }
                    match.Draw(TestGame.Time(1, 1 / 60.0));

                    Viewport window = manager.GraphicsDevice.Viewport;
                    for (int row = 0; row < rows.Length; row++)
                    {
                        var band = new Color[200 * 20];
                        // Row boxes are 200 by 20 pixels, placed 120 left of the centre, starting
                        // 50 above it and 25 pixels apart: in a 720-pixel-high window row 2 starts
                        // at 360 − 50 + 50 = 360.
                        var area = new Rectangle(window.Width / 2 - 120, window.Height / 2 - 50 + 25 * row, 200, 20);
                        manager.GraphicsDevice.GetBackBufferData(area, band, 0, band.Length);
                        for (int player = 1; player <= rows.Length; player++)
                        {
                            // Only the row's own player's colour may appear in its box.
                            if (player == rows[row])
                                Assert.Contains(colours[player - 1], band);
                            else
                                Assert.DoesNotContain(colours[player - 1], band);
                        }
                    }
                    // Exited before the next case adds its own match.
                    match.ExitScreen();
                }
            });
        }

        [Fact]
        public void TheScoreboardPlacesEveryOrderOfFourScores()
        {
            TestGame.Run((game, manager) =>
            {
                manager.options.NumberOfPlayers = 4;
                var ships = Enumerable.Range(1, 4).Select(n => (Vehicle)new Lancer(Vector3.Zero, n, Quaternion.Identity)).ToList();
                var board = new ScoreBoardScreen(ships);
                manager.AddScreen(board, PlayerIndex.One);
                var places = new int[4];

                // Every score from 0 to 3 for each player covers every order, ties included.
                for (int order = 0; order < 256; order++)
                {
                    // Each score takes two bits of order: order 27, binary 00011011, gives players
                    // 1 to 4 the scores 3, 2, 1 and 0.
                    for (int n = 0; n < 4; n++)
                        ships[n].score = (order >> (2 * n)) & 3;
                    // The board is updated before its strings are read, so the strings reflect the
                    // scores just set.
                    board.Update(TestGame.Time(1, 1 / 60.0), false, false);
                    for (int n = 0; n < 4; n++)
                    {
                        string line = Text(board, n + 1);
                        Assert.Matches("  (1st|2nd|3rd|4th)$", line);
                        // A line ends in, say, "  2nd", so the digit sits three characters from
                        // the end.
                        places[n] = line[line.Length - 3] - '0';
                    }

                    // A higher score is placed higher, and equal scores share a place.
                    for (int a = 0; a < 4; a++)
                        for (int b = 0; b < 4; b++)
                            if (ships[a].score >= ships[b].score)
                                Assert.True(ships[a].score == ships[b].score ? places[a] == places[b] : places[a] < places[b],
                                    string.Join(", ", ships.Select(ship => ship.score)));
                }
            });
        }

        static List<Vehicle> Ships(GamePlayScreen match)
        {
            // Reads the match's private VehicleList, which the tests index in player order.
            return (List<Vehicle>)typeof(GamePlayScreen).GetField("VehicleList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(match);
        }

        static string Text(ScoreBoardScreen board, int player)
        {
            // Reads the private field named p1String to p4String for the given player.
            return (string)typeof(ScoreBoardScreen).GetField("p" + player + "String", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
        }
    }
}
