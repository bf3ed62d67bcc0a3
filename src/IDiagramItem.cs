using System.Drawing;

namespace EnemyPlacementTester
{
    /// <summary>
    /// An interface that is required for any item placed in the enemy placement tester
    /// to maintain a standard layout.
    /// </summary>
    public interface IDiagramItem
    {
        /// <summary>
        /// Check if a point, typically the mouse position, is located inside the bounds
        /// of an item.
        /// </summary>
        /// <param name="p">The point to check.</param>
        /// <returns>Whether or not the value was within the bounds.</returns>
        bool containsPoint(Point p);

        /// <summary>
        /// Draw an item with a graphics device.
        /// </summary>
        void draw(Graphics g, bool showVision, bool showRepulsion, bool currentSelection);

        /// <summary>
        /// Get an item's data so that it can be exported.
        /// </summary>
        /// <returns>The item's data.</returns>
        string getExportData();

        /// <summary>
        /// Update the position of an item, according to a new mouse position.
        /// </summary>
        void updatePosition(Point newPosition, bool usingMouse);
    }
}
