/*
 * Holds a settable response and an optional player index to prompt, for handlers of save-device
 * events.
 */
using System;
using Microsoft.Xna.Framework;

namespace Overdriven
{
    public sealed class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
        public PlayerIndex? PlayerToPrompt { get; set; }

        public SaveDeviceEventArgs()
        {
            
        }
    }
}
