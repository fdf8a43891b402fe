using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TellaNo.Tests
{
    /// <summary>
    /// MonoGame keeps a game on the thread that started it, so every test runs on this one
    /// thread, each with a new game started as Main starts it. The games are kept, not disposed:
    /// disposing one shuts MonoGame's sound down for good.
    /// </summary>
    static class TestGame
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly List<Game1> games = new List<Game1>();

        static TestGame()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action<Game1, ScreenManager> test)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        var game = new Game1();
                        games.Add(game);
                        game.RunOneFrame();
                        test(game, game.Components.OfType<ScreenManager>().Single());
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        /// <summary>
        /// Input as a player gives it: the keys go down on this update.
        /// </summary>
        public static InputState Press(params Keys[] keys)
        {
            var input = new InputState();
            input.CurrentKeyboardState = new KeyboardState(keys);
            return input;
        }

        /// <summary>
        /// A frame's time: the seconds since the start and the seconds since the last frame.
        /// </summary>
        public static GameTime Time(double total, double elapsed)
        {
            return new GameTime(TimeSpan.FromSeconds(total), TimeSpan.FromSeconds(elapsed));
        }
    }
}
