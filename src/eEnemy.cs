using System;

namespace EnemyPlacementTester
{
    /// <summary>
    /// Enum for the types of enemy that can be drawn.
    /// </summary>
    public enum eEnemy
    {
        /// <summary>
        /// The export code groups items by these values. A new value must also get its own case
        /// there, or exporting will throw.
        /// </summary>
        virus,
        cell
    }
}
