/*
 * Drives screens by hand instead of through the game loop. Update calls with made-up GameTime
 * values step a MainMenuScreen through its transition states, and key presses choose Quit To Title
 * on the pause menu. InputState queries are checked for the new-press rule and for which player is
 * asked. Screens are added to the real ScreenManager, so tests can check when a screen leaves its
 * list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TellaNo.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void ScreensTransitionOnHideWhenCoveredAndRemoveThemselvesOnExit()
        {
            TestGame.Run((game, manager) =>
            {
                var menu = new MainMenuScreen();
                manager.AddScreen(menu, null);

                // The test expects half the transition done after a 0.25 s step, so a second 0.25
                // s step finishes it and makes the menu Active.
                menu.Update(TestGame.Time(0.25, 0.25), false, false);
                Assert.Equal(ScreenState.TransitionOn, menu.ScreenState);
                Assert.Equal(0.5f, menu.TransitionAlpha, 3);
                menu.Update(TestGame.Time(0.5, 0.25), false, false);
                Assert.Equal(ScreenState.Active, menu.ScreenState);
                Assert.True(menu.IsActive);

                // With the last argument true the menu counts as covered. It transitions off over
                // the same steps and ends Hidden, staying in the manager rather than being
                // removed.
                menu.Update(TestGame.Time(0.75, 0.25), false, true);
                Assert.Equal(ScreenState.TransitionOff, menu.ScreenState);
                menu.Update(TestGame.Time(1, 0.25), false, true);
                Assert.Equal(ScreenState.Hidden, menu.ScreenState);

                // Uncovered again, a single 0.5 s step spans the whole transition, so the Hidden
                // menu is back to Active at once.
                menu.Update(TestGame.Time(1.5, 0.5), false, false);
                Assert.Equal(ScreenState.Active, menu.ScreenState);
                // ExitScreen only starts the exit. The menu stays listed through TransitionOff and
                // is removed on the update that completes it.
                menu.ExitScreen();
                menu.Update(TestGame.Time(1.75, 0.25), false, false);
                Assert.Equal(ScreenState.TransitionOff, menu.ScreenState);
                Assert.Contains(menu, manager.GetScreens());
                menu.Update(TestGame.Time(2, 0.25), false, false);
                Assert.DoesNotContain(menu, manager.GetScreens());

                // A screen with no time to transition off goes at once.
                var controls = new ControlScreen();
                manager.AddScreen(controls, null);
                controls.ExitScreen();
                Assert.DoesNotContain(controls, manager.GetScreens());
            });
        }

        [Fact]
        public void QuitToTitleEndsTheGameAndEveryScreenBeneathIt()
        {
            TestGame.Run((game, manager) =>
            {
                var menu = new MainMenuScreen();
                manager.AddScreen(menu, PlayerIndex.One);
                // The match is set up for a single player before its screen is created and added
                // under player one.
                manager.options.NumberOfPlayers = 1;
                var match = new GamePlayScreen();
                manager.AddScreen(match, PlayerIndex.One);
                var pause = new PauseMenuScreen();
                manager.AddScreen(pause, PlayerIndex.One);

                // Two down is Quit To Title.
                pause.HandleInput(TestGame.Press(Keys.Down));
                pause.HandleInput(TestGame.Press(Keys.Down));
                pause.HandleInput(TestGame.Press(Keys.Enter));
                // Quitting removes the match at once, while the menu and pause screens are only
                // marked exiting. A background and a title screen are pushed as the top two.
                Assert.DoesNotContain(match, manager.GetScreens());
                Assert.True(menu.IsExiting && pause.IsExiting);
                Assert.IsType<BackgroundScreen>(manager.GetScreens()[^2]);
                Assert.IsType<TitleScreen>(manager.GetScreens()[^1]);
            });
        }

        [Fact]
        public void InputAnswersOnANewPressForTheControllingPlayer()
        {
            PlayerIndex player;
            var held = TestGame.Press(Keys.Enter);
            // With the last state equal to the current one, Enter was already down, so it is not a
            // new press and selects nothing.
            held.LastKeyboardState = held.CurrentKeyboardState;
            Assert.False(held.IsMenuSelect(null, out player));
            Assert.True(TestGame.Press(Keys.Enter).IsMenuSelect(null, out player));

            var padTwo = new InputState();
            // Index 1 is the second pad, holding A. Asking for player one ignores it. A null
            // player accepts any pad and reports Two through the out value.
            padTwo.CurrentGamePadStates[1] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.A);
            Assert.False(padTwo.IsNextScreen(PlayerIndex.One, out player));
            Assert.True(padTwo.IsNextScreen(null, out player));
            Assert.Equal(PlayerIndex.Two, player);
            Assert.True(padTwo.IsNextScreen(PlayerIndex.Two, out player));
        }
    }
}
