using Microsoft.Xna.Framework;

namespace TellaNo
{
    /// <summary>
    /// Counts a match's seconds of game time, not frames, and stops once the length is up.
    /// </summary>
    public class Timer
    {
        float maxDuration;

        /// <summary>
        /// Seconds gone since Start.
        /// </summary>
        public float CurrentDuration { get; private set; }

        /// <summary>
        /// True from Start until the time is up.
        /// </summary>
        public bool IsActive { get; private set; }

        public void Start(int seconds)
        {
            maxDuration = seconds;
            CurrentDuration = 0;
            IsActive = true;
        }

        public void Update(GameTime gameTime)
        {
            if (!IsActive)
                return;

            CurrentDuration += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (CurrentDuration >= maxDuration)
            {
                CurrentDuration = maxDuration;
                IsActive = false;
            }
        }
    }
}
