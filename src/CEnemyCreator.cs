using EnemyPlacementTester.Properties;
using System.Drawing;

namespace EnemyPlacementTester
{
    /// <summary>
    /// Factory class for items that are on the enemy placement tester.
    /// </summary>
    public class CEnemyCreator : CItemCreator
    {
        /// <summary>
        /// Create an enemy of a given type at a given position.
        /// </summary>
        /// <param name="enemy">The type of the enemy to create.</param>
        /// <param name="newPoint">The position to create the item at (usually the mouse position).</param>
        /// <returns>The new item, or null if the type is unknown.</returns>
        public override IDiagramItem createItem(eEnemy enemy, Point newPoint)
        {
            CEnemyItem newEnemy = null;

            switch (enemy)
            {
                case eEnemy.virus:
                    // The two numbers are the vision and repulsion radii in pixels, for example
                    // vision 150 and repulsion 75 here. Each type keeps its own pair.
                    newEnemy = new CEnemy(enemy, Resources.Virus_Two, newPoint, 150, 75);
                    break;

                case eEnemy.cell:
                    newEnemy = new CEnemy(enemy, Resources.WhiteCell_One, newPoint, 200, 50);
                    break;

                default:
                    // Returning null here means callers must check for null before adding the
                    // result to a diagram.
                    return null;
            }

            return newEnemy;
        }
    }
}
