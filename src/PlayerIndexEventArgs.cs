/*
 * Carries the PlayerIndex that triggered a menu event; it is fixed at construction and exposed
 * through a read-only property.
 */
#region Using Statements

using System;

using Microsoft.Xna.Framework;

#endregion

namespace TellaNo
{
    class PlayerIndexEventArgs : EventArgs
    {
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }


        PlayerIndex playerIndex;


        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }
}
