/*
 * Checks the start-up path and the menus on a real game advanced frame by frame. A fresh game
 * holds only the ident screen, and frames run until a title screen appears. Menus are then driven
 * with key presses, and each listed screen is added and given one frame to load its content and
 * draw.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TellaNo.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheGameShowsTheTitleScreenAfterTheIdent()
        {
            TestGame.Run((game, manager) =>
            {
                // TestGame.Run has already run one frame, and the ident is still the only screen.
                Assert.IsType<IdentScreen>(manager.GetScreens().Single());

                // The loop stops at the first frame showing a TitleScreen, or after 1000 frames,
                // so a stuck ident fails on the asserts below instead of hanging.
                for (int frame = 0; frame < 1000 && !manager.GetScreens().OfType<TitleScreen>().Any(); frame++)
                    game.RunOneFrame();

                Assert.IsType<BackgroundScreen>(manager.GetScreens()[^2]);
                Assert.IsType<TitleScreen>(manager.GetScreens()[^1]);
                // An ident still transitioning off may remain listed; only one that is not exiting
                // fails.
                Assert.DoesNotContain(manager.GetScreens(), screen => screen is IdentScreen && !screen.IsExiting);
            });
        }

        [Fact]
        public void MenusMoveSelectAndBackOutAsAPlayerPresses()
        {
            TestGame.Run((game, manager) =>
            {
                var mainMenu = new MainMenuScreen();
                manager.AddScreen(mainMenu, null);

                // One down from the first entry selects Options.
                mainMenu.HandleInput(TestGame.Press(Keys.Down));
                mainMenu.HandleInput(TestGame.Press(Keys.Enter));
                var options = Assert.IsType<OptionsMenuScreen>(manager.GetScreens().Last());

                // Escape backs out of the options screen only; the main menu beneath keeps
                // running.
                options.HandleInput(TestGame.Press(Keys.Escape));
                Assert.True(options.IsExiting);
                Assert.False(mainMenu.IsExiting);

                // Two below Options is Networking.
                mainMenu.HandleInput(TestGame.Press(Keys.Down));
                mainMenu.HandleInput(TestGame.Press(Keys.Down));
                mainMenu.HandleInput(TestGame.Press(Keys.Enter));
                Assert.IsType<NetworkScreen>(manager.GetScreens().Last());
            });
        }

        [Fact]
        public void EveryScreenLoadsItsContentAndDraws()
        {
            TestGame.Run((game, manager) =>
            {
                GameScreen[] screens =
                {
                    new BackgroundScreen(), new TitleScreen(), new AttractScreen1(), new MainMenuScreen(),
                    new CreateScreen(), new CreateLevelScreen(), new PlayerOptionsMenuScreen(),
                    new OptionsMenuScreen(), new VideoSettingsMenu(), new AudioSettingsMenu(),
                    new ControlScreen(), new GamePlayScreen(), new PauseMenuScreen()
                };
                // Each screen goes on top of the last, and one frame loads its content and draws
                // it. An exception anywhere is rethrown by TestGame.Run and fails the test.
                foreach (GameScreen screen in screens)
                {
                    manager.AddScreen(screen, PlayerIndex.One);
                    game.RunOneFrame();
                }
            });
        }
    }
}
