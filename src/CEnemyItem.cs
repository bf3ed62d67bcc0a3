using System;
using System.Drawing;

namespace EnemyPlacementTester
{
    /// <summary>
    /// Abstract base for all enemy diagram items.
    /// </summary>
    [Serializable]
    public abstract class CEnemyItem : IDiagramItem
    {
        /// <summary>
        /// A rectangle defining the bounds of the item.
        /// </summary>
        protected Rectangle area;

        /// <summary>
        /// The sprite to be drawn for the image.
        /// </summary>
        protected Image sprite;
            
        /// <summary>
        /// The vision range of the enemy.
        /// </summary>
        protected int visionRange;
            
        /// <summary>
        /// The repulsion range of the enemy.
        /// </summary>
        protected int repulsionRange;

        /// <summary>
        /// The type of the enemy.
        /// </summary>
        protected eEnemy type;
            
        /// <summary>
        /// Check if a point is located inside an item's bounding area.
        /// </summary>
        /// <param name="p">The point to check.</param>
        /// <returns>Whether or not the value was within the bounds.</returns>
        public abstract bool containsPoint(System.Drawing.Point p);
            
        /// <summary>
        /// Draw an item to the screen.
        /// </summary>
        public abstract void draw(Graphics g, bool showVision, bool showRepulsion, bool currentSelection);

        /// <summary>
        /// Get an item's data so that it can be exported.
        /// </summary>
        /// <returns>The item's data.</returns>
        public abstract string getExportData();

        /// <summary>
        /// Update the position of an item, typically to check a new mouse position after a user
        /// has dragged it beyond the bounds of the drawing panel.
        /// </summary>
        /// <param name="newPosition">A point containing the new mouse position.</param>
        public abstract void updatePosition(Point newPosition, bool usingMouse);

        /// <summary>
        /// Get/set the bounds of the element.
        /// </summary>
        public Rectangle Area
        {
            // Area holds the top-left corner and the size of the sprite, not its centre. Callers
            // that need the centre must add half the width and height.
            get { return area; }
            set { area = value; }
        }

        /// <summary>
        /// Get/set the item's image to be drawn.
        /// </summary>
        public Image Sprite
        {
            get { return sprite; }
            set { sprite = value; }
        }

        /// <summary>
        /// Get/set the sensor (seeking) range of the enemy.
        /// </summary>
        public int VisionRange
        {
            // The range is a radius in pixels measured from the centre of the area. The circle
            // drawn for it is a box twice the range wide.
            get { return visionRange; }
            set { visionRange = value; }
        }

        /// <summary>
        /// Get/set the repulsion (protection) range of the enemy.
        /// </summary>
        public int RepulsionRange
        {
            get { return repulsionRange; }
            set { repulsionRange = value; }
        }

        /// <summary>
        /// Get/set the type of the enemy
        /// </summary>
        public eEnemy Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Default constructor for an enemy.
        /// </summary>
        /// <param name="newType">The type of enemy.</param>
        /// <param name="newImage">The image to be drawn to the screen.</param>
        /// <param name="newPoint">The point to draw the image at.</param>
        /// <param name="newVisionRange">The vision radius of the enemy.</param>
        /// <param name="newRepulsionRange">The repulsion radius of the enemy.</param>
        public CEnemyItem(eEnemy newType, Image newImage, Point newPoint, int newVisionRange, int newRepulsionRange)
        {
            // set up the area for the enemy according to the given point and the image size.
            type = newType;
            // The sprite must not be null here, because its width and height set the size of the
            // area.
            sprite = newImage;
            // The sprite is centred on the given point by taking off half its size, so a 64x48
            // image placed at (100,100) gets an area starting at (68,76). Integer division rounds
            // odd sizes down, so a 33-pixel-wide sprite sits one pixel further right of centre.
            area = new Rectangle(newPoint.X - newImage.Width / 2, newPoint.Y - newImage.Height / 2, newImage.Width, newImage.Height);
            visionRange = newVisionRange;
            repulsionRange = newRepulsionRange;
        }
    }

    /// <summary>
    /// Child implementation of CEnemyItem class for enemies.
    /// </summary>
    [Serializable]
    public class CEnemy : CEnemyItem
    {       
        /// <summary>
        /// Default constructor for an enemy.
        /// </summary>
        /// <param name="newType">The type of enemy.</param>
        /// <param name="newImage">The image to be drawn to the screen.</param>
        /// <param name="newPoint">The point to draw the image at.</param>
        /// <param name="newVisionRange">The vision radius of the enemy.</param>
        /// <param name="newRepulsionRange">The repulsion radius of the enemy.</param>
        public CEnemy(eEnemy newType, Image newImage, Point newPoint, int newVisionRange, int newRepulsionRange) :
            base(newType, newImage, newPoint, newVisionRange, newRepulsionRange) { }
        
        /// <summary>
        /// Check if a point is located inside the bounds of an enemy.
        /// </summary>
        /// <param name="p">The point to check.</param>
        /// <returns>Whether or not the point was within the bounds.</returns>
        public override bool containsPoint(Point p)
        {
            // check that the position is not before the start of the area.
            if (p.X < area.X)
                return false;

            // check the point is not beyond the end position of the area.
            if (p.X > (area.X + area.Width))
                return false;

            // check the vertical position is not above the top of the area.
            if (p.Y < area.Y)
                return false;

            // check it is not beyond the bottom of the area.
            if (p.Y > (area.Y + area.Height))
                return false;

            // All four bounds are inclusive, so a point on the right or bottom edge (X == area.X +
            // Width) still counts as inside.
            return true;
        }

        /// <summary>
        /// Draw an enemy to the screen.
        /// </summary>
        /// <param name="g">A graphics device to draw the enemy to the screen with.</param>
        /// <param name="showVision">Whether or not to draw the vision radius.</param>
        /// <param name="showRepulsion">Whether or not to draw the repulsion radius.</param>
        /// <param name="currentSelection">Whether or not the enemy is the current selection.</param>
        public override void draw(Graphics g, bool showVision, bool showRepulsion, bool currentSelection)
        {
            // draw the image.
            g.DrawImage(sprite, area.X, area.Y, sprite.Width, sprite.Height);

            // check if the vision should be drawn.
            if (showVision)
            {
                // Vision is drawn before repulsion, so where the two circles overlap, the red
                // repulsion ring is drawn on top of the blue one.
                drawRange(g, visionRange, Color.Blue);
            }

            // check if the repulsion should be drawn.
            if (showRepulsion)
            {
                drawRange(g, repulsionRange, Color.Red);
            }

            // if the enemy is the currently selected item, draw a rectangle around its edge.
            if (currentSelection)
            {
                // The outline uses the full area size, and GDI+ draws that one pixel wider and
                // taller than the sprite. The stock blue pen is shared, so none is made per paint.
                g.DrawRectangle(Pens.Blue, area);
            }
        }

        /// <summary>
        /// Draws the ellipse of a range, centered on an enemy.
        /// </summary>
        /// <param name="g">The graphics device to draw with.</param>
        /// <param name="range">The range to draw.</param>
        /// <param name="colour">The colour to draw the range in.</param>
        private void drawRange(Graphics g, int range, Color colour)
        {
            // get the centre point of the enemy item.
            Point centrePoint = new Point(area.X + (area.Width / 2), area.Y + (area.Height / 2));
                
            // set up a rectangle defining the dimensions of the range.
            Rectangle rangeArea = new Rectangle(centrePoint.X - range, centrePoint.Y - range,
                range * 2, range * 2);

            // draw an ellipse to fill the defined bounds, releasing the pen once drawn.
            using (Pen rangePen = new Pen(colour))
            {
                g.DrawEllipse(rangePen, rangeArea);
            }
        }

        /// <summary>
        /// Get an enemy's data so that it can be exported.
        /// </summary>
        /// <returns>An enemy's data in a string, comma delimited.</returns>
        public override string getExportData()
        {
            // get the enemy's exportable data.
            return area.X.ToString() + "," + area.Y.ToString();
        }

        /// <summary>
        /// Update the position of an enemy according to an input.
        /// </summary>
        /// <param name="newPosition">The new position to draw the item at.</param>
        public override void updatePosition(Point newPosition, bool usingMouse)
        {
            // update the x and y position according to the given mouse position.
            area.X = newPosition.X - (area.Width / 2);
            // This is the inverse of the constructor's centring, so the mouse point becomes the
            // sprite's centre again. The usingMouse flag has no effect on the result.
            area.Y = newPosition.Y - (area.Height / 2);
        }
    }
}
