/*
 * Turns game actions into keyboard checks. A fixed table lists the keys for each action, and
 * IsKeyDown is true in a frame where any of them went down.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MIVEFEN.ExtendedInput
{
    /// <summary>
    /// Maps each game key to the keyboard keys that press it.
    /// </summary>
    public static class GameInput
    {
        /// <summary>
        /// A GameKey without an entry here makes IsKeyDown throw KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<GameKey, KeyCode[]> keys = new Dictionary<GameKey, KeyCode[]>
        {
            { GameKey.Back, new[] { KeyCode.Escape, KeyCode.Backspace } },
            { GameKey.Accept, new[] { KeyCode.Return, KeyCode.Space } },
            { GameKey.Pause, new[] { KeyCode.P } },
            { GameKey.Throttle, new[] { KeyCode.UpArrow } },
            { GameKey.Shift, new[] { KeyCode.RightShift, KeyCode.LeftShift } },
            { GameKey.Nitro, new[] { KeyCode.N } },
            { GameKey.ChangeCam, new[] { KeyCode.C } },
            { GameKey.MenuLeft, new[] { KeyCode.LeftArrow } },
            { GameKey.MenuRight, new[] { KeyCode.RightArrow } }
        };

        public static bool IsKeyDown(GameKey key)
        {
            // GetKeyDown is true only in the frame a key goes down, so holding a key does not
            // repeat the action.
            foreach (KeyCode code in keys[key])
            {
                if (Input.GetKeyDown(code)) return true;
            }
            return false;
        }
    }
}
