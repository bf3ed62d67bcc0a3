using System.Drawing;

namespace EnemyPlacementTester
{
    /// <summary>
    /// Abstract factory base for items that are placed on the enemy placement tester.
    /// </summary>
    public abstract class CItemCreator
    {
        /// <summary>
        /// Create an item of a given enemy type at a given position.
        /// </summary>
        /// <param name="enemy">The type of the enemy to create.</param>
        /// <param name="newPoint">The position to create the item at (usually the mouse position).</param>
        /// <returns>The new item, or null if the type is unknown.</returns>
        public abstract IDiagramItem createItem(eEnemy enemy, Point newPoint);
    }
}
