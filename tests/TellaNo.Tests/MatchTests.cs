using System.Linq;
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
                playerOptions.HandleInput(TestGame.Press(Keys.Enter));
                var match = Assert.IsType<GamePlayScreen>(manager.GetScreens().Last());
                Assert.Equal(180, manager.options.GameDuration);

                // Once the time is up the ships leave for 120 updates, then the scoreboard shows.
                int second = 0;
                while (second < 180 + 120)
                    match.Update(TestGame.Time(++second, 1), false, false);
                Assert.DoesNotContain(manager.GetScreens(), screen => screen is ScoreBoardScreen);

                match.Update(TestGame.Time(++second, 1), false, false);
                Assert.DoesNotContain(match, manager.GetScreens());
                Assert.IsType<ScoreBoardScreen>(manager.GetScreens().Last());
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

                for (int frame = 1; frame <= 60; frame++)
                    striker.Update(TestGame.Time(frame / 60.0, 1 / 60.0));
                Assert.InRange(striker.position.Z, 100, 160);

                // Nose down, it falls into the sea and, dead, comes back to its spawn point.
                striker.rotation = Quaternion.CreateFromAxisAngle(Vector3.Right, -MathHelper.PiOver2);
                int frames = 0;
                while (!striker.boundingSphere.Intersects(manager.Planet.boundingWaterSphere) && frames++ < 600)
                    striker.Update(TestGame.Time(2, 1 / 60.0));
                Assert.True(frames < 600);

                striker.currentState = striker.deadState;
                for (int frame = 0; frame < 62; frame++)
                    striker.Update(TestGame.Time(12, 1 / 60.0));
                Assert.Equal(striker.aliveState, striker.currentState);
                Assert.Equal(spawn, striker.position);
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
                Assert.Equal(0, MediaPlayer.Volume);

                manager.AddScreen(new TitleScreen(), PlayerIndex.One);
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
                manager.Draw(TestGame.Time(1, 1 / 60.0));
                Viewport window = manager.GraphicsDevice.Viewport;
                var band = new Color[window.Width * 30];
                manager.GraphicsDevice.GetBackBufferData(new Rectangle(0, window.Height - 50, window.Width, 30), band, 0, band.Length);
                Assert.Contains(Color.Red, band);
            });
        }
    }
}
