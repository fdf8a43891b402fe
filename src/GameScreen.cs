using System;
using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// A screen is a single layer of the ScreenManager's stack, such as a menu, the title or the
    /// game itself. It runs its own transition on and off; ScreenManager decides whether it is
    /// covered and whether it gets input.
    /// </summary>
    public abstract class GameScreen
    {
        bool otherScreenHasFocus;

        /// <summary>
        /// A popup does not cover the screens beneath it, so they keep drawing and stay active.
        /// </summary>
        public bool IsPopUp { get; protected set; }

        public TimeSpan TransitionOnTime { get; protected set; }

        public TimeSpan TransitionOffTime { get; protected set; }

        /// <summary>
        /// 0 means fully on screen and 1 fully off; a new screen starts off and transitions on.
        /// </summary>
        public float TransitionPosition { get; protected set; } = 1;

        /// <summary>
        /// 1 means fully shown and 0 fully gone.
        /// </summary>
        public float TransitionAlpha
        {
            get { return 1f - TransitionPosition; }
        }

        public ScreenState ScreenState { get; protected set; } = ScreenState.TransitionOn;

        /// <summary>
        /// Set by ExitScreen; the screen transitions off and then removes itself.
        /// </summary>
        public bool IsExiting { get; protected internal set; }

        /// <summary>
        /// True while the screen is on or coming on and no other screen has the focus.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return !otherScreenHasFocus &&
                       (ScreenState == ScreenState.TransitionOn || ScreenState == ScreenState.Active);
            }
        }

        public ScreenManager ScreenManager { get; internal set; }

        /// <summary>
        /// The player whose input this screen takes; null means any player.
        /// </summary>
        public PlayerIndex? ControllingPlayer { get; internal set; }

        public bool IsSplitScreen { get; set; }

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        /// <summary>
        /// Runs the transition. Unlike HandleInput, this is called whether or not the screen is
        /// active, hidden or in the middle of a transition.
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            this.otherScreenHasFocus = otherScreenHasFocus;

            if (IsExiting)
            {
                ScreenState = ScreenState.TransitionOff;

                // Once the transition has finished the screen goes away.
                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                    ScreenManager.RemoveScreen(this);
            }
            else if (coveredByOtherScreen)
            {
                ScreenState = UpdateTransition(gameTime, TransitionOffTime, 1) ? ScreenState.TransitionOff : ScreenState.Hidden;
            }
            else
            {
                ScreenState = UpdateTransition(gameTime, TransitionOnTime, -1) ? ScreenState.TransitionOn : ScreenState.Active;
            }
        }

        /// <summary>
        /// Moves TransitionPosition one step towards 0 (direction -1) or 1 (direction 1), and
        /// returns false once it has arrived. A zero time arrives at once.
        /// </summary>
        bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float transitionDelta;

            if (time == TimeSpan.Zero)
                transitionDelta = 1;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);

            TransitionPosition += transitionDelta * direction;

            if ((direction < 0 && TransitionPosition <= 0) || (direction > 0 && TransitionPosition >= 1))
            {
                TransitionPosition = MathHelper.Clamp(TransitionPosition, 0, 1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only called when the screen is active.
        /// </summary>
        public virtual void HandleInput(InputState input) { }

        public virtual void Draw(GameTime gameTime) { }

        /// <summary>
        /// Unlike RemoveScreen, this lets the screen transition off first; with no off time it is
        /// removed at once.
        /// </summary>
        public void ExitScreen()
        {
            if (TransitionOffTime == TimeSpan.Zero)
                ScreenManager.RemoveScreen(this);
            else
                IsExiting = true;
        }
    }
}
