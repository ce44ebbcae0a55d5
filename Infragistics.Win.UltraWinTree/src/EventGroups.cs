using System;

namespace Infragistics.Win.UltraWinTree
{

    /// <summary>
    /// Enum used to signify what events should be enabled on the tree.
    /// </summary>
    public enum EventGroups
    {
        /// <summary>
        /// Use all event groups
        /// </summary>
        AllEvents = 0,

        /// <summary>
        /// Use the Before groups only
        /// </summary>
        BeforeEvents = 1,

        /// <summary>
        /// Use the After groups only
        /// </summary>
        AfterEvents = 2

    }
}
