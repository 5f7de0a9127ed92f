using UnityEngine;

namespace MIVEFEN.ExtendedInput
{
    /// <summary>
    /// An enumeration of values which describe all the possible game keys...
    /// </summary>
    public enum GameKey
    {
        Back = 0,
        Accept = 1,
        Pause = 2,
        Throttle = 3,
        Shift = 4,
        Nitro = 5,
        ChangeCam = 6,
        /// <summary>
        /// Values 7 to 9 are unassigned, so casting them yields no named key.
        /// </summary>
        MenuLeft = 10,
        MenuRight = 11
    }
}
