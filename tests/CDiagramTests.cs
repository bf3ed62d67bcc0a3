using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace EnemyPlacementTester.Tests
{
    /// <summary>
    /// Tests of each job of the enemy placement tester's model, joined as the main window joins it.
    /// </summary>
    public class CDiagramTests
    {
        /// <summary>
        /// The factory, used through its base type as the main window uses it.
        /// </summary>
        private readonly CItemCreator creator = new CEnemyCreator();

        /// <summary>
        /// Place an enemy in a diagram, as a click on empty space does.
        /// </summary>
        private CEnemy place(CDiagram diagram, eEnemy type, int x, int y)
        {
            CEnemy enemy = (CEnemy)creator.createItem(type, new Point(x, y));
            diagram.Items.Add(enemy);
            return enemy;
        }

        /// <summary>
        /// Each type gets its own ranges and an area centred on the point.
        /// </summary>
        [Theory]
        [InlineData(eEnemy.virus, 150, 75)]
        [InlineData(eEnemy.cell, 200, 50)]
        public void createItemGivesEnemyOfTypeCentredOnPoint(eEnemy type, int vision, int repulsion)
        {
            CEnemy enemy = (CEnemy)creator.createItem(type, new Point(100, 100));
            Size size = enemy.Sprite.Size;

            Assert.Equal(type, enemy.Type);
            Assert.Equal(vision, enemy.VisionRange);
            Assert.Equal(repulsion, enemy.RepulsionRange);
            Assert.Equal(new Rectangle(100 - size.Width / 2, 100 - size.Height / 2, size.Width, size.Height), enemy.Area);
        }

        /// <summary>
        /// A type outside the enum creates nothing.
        /// </summary>
        [Fact]
        public void createItemGivesNullForUnknownType()
        {
            Assert.Null(creator.createItem((eEnemy)99, new Point(1, 1)));
        }

        /// <summary>
        /// The last item under the point is selected, and empty space keeps the selection.
        /// </summary>
        [Fact]
        public void selectPicksLastItemUnderPointAndKeepsItOnEmptySpace()
        {
            CDiagram diagram = new CDiagram();
            CEnemy cell = place(diagram, eEnemy.cell, 100, 100);
            CEnemy virus = place(diagram, eEnemy.virus, 110, 110);
            Assert.Null(diagram.getSelection());

            // both items hold (100,100): the later one wins.
            Assert.True(diagram.select(new Point(100, 100)));
            Assert.Equal(1, diagram.CurrentSelection);
            Assert.Same(virus, diagram.getSelection());

            // empty space changes nothing.
            Assert.False(diagram.select(new Point(300, 300)));
            Assert.Same(virus, diagram.getSelection());

            // a point in the cell alone selects the cell.
            Assert.True(diagram.select(new Point(80, 80)));
            Assert.Same(cell, diagram.getSelection());
        }

        /// <summary>
        /// A drag starts only inside the selection, and moves it to centre on the mouse.
        /// </summary>
        [Fact]
        public void clickingWithinAndMoveSelectionFollowTheSelection()
        {
            CDiagram diagram = new CDiagram();
            CEnemy virus = place(diagram, eEnemy.virus, 100, 100);
            Assert.False(diagram.clickingWithin(new Point(100, 100)));

            diagram.select(new Point(100, 100));
            Assert.True(diagram.clickingWithin(new Point(100, 100)));
            Assert.False(diagram.clickingWithin(new Point(200, 200)));

            diagram.moveSelection(new Point(300, 200), true);
            Assert.Equal(new Point(300 - virus.Area.Width / 2, 200 - virus.Area.Height / 2), virus.Area.Location);
            Assert.True(diagram.clickingWithin(new Point(300, 200)));
        }

        /// <summary>
        /// Whether a pixel beside a point is mostly of one channel, as a ring may fall on either side.
        /// </summary>
        private static bool near(Bitmap canvas, int x, int y, Func<Color, int> channel)
        {
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    Color c = canvas.GetPixel(x + dx, y + dy);

                    if (3 * channel(c) - c.R - c.G - c.B > 150)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rings are drawn only when asked, and the outline only around the selection.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void drawItemsDrawsRangesWhenAskedAndOutlinesSelection(bool showVision, bool showRepulsion)
        {
            CDiagram diagram = new CDiagram();
            place(diagram, eEnemy.virus, 200, 200);
            place(diagram, eEnemy.virus, 400, 200);
            diagram.select(new Point(200, 200));

            Bitmap canvas = new Bitmap(600, 400);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                diagram.drawItems(g, showVision, showRepulsion);
            }

            // the tops of the vision (150) and repulsion (75) rings of the first virus.
            Assert.Equal(showVision, near(canvas, 200, 50, c => c.B));
            Assert.Equal(showRepulsion, near(canvas, 200, 125, c => c.R));

            // the right edge of each virus's 32-pixel outline.
            Assert.True(near(canvas, 217, 200, c => c.B));
            Assert.False(near(canvas, 417, 200, c => c.B));
        }

        /// <summary>
        /// A saved diagram loads back with the same items and no selection.
        /// </summary>
        [Fact]
        public void saveAndLoadKeepItemsAndClearSelection()
        {
            CDiagram diagram = new CDiagram();
            place(diagram, eEnemy.virus, 50, 60);
            place(diagram, eEnemy.cell, 200, 100);
            diagram.select(new Point(200, 100));
            string file = Path.GetTempFileName();

            diagram.save(file);
            CDiagram loaded = CDiagram.load(file);
            File.Delete(file);

            Assert.Equal(-1, loaded.CurrentSelection);
            Assert.Equal(2, loaded.Items.Count);

            for (int i = 0; i < 2; i++)
            {
                CEnemy saved = (CEnemy)diagram.Items[i];
                CEnemy read = (CEnemy)loaded.Items[i];
                Assert.Equal(saved.Type, read.Type);
                Assert.Equal(saved.Area, read.Area);
                Assert.Equal(saved.VisionRange, read.VisionRange);
                Assert.Equal(saved.RepulsionRange, read.RepulsionRange);
                Assert.Equal(saved.Sprite.Size, read.Sprite.Size);
            }
        }

        /// <summary>
        /// An empty file, or one holding another object, is refused with its reason.
        /// </summary>
        [Fact]
        public void loadRefusesEmptyFileAndOtherObjects()
        {
            string empty = Path.GetTempFileName();
            string other = Path.GetTempFileName();

            using (FileStream stream = File.Create(other))
            {
                new BinaryFormatter().Serialize(stream, new List<int> { 1 });
            }

            Assert.Equal("Error, cannot open empty file.", Assert.Throws<Exception>(() => CDiagram.load(empty)).Message);
            Assert.Equal("Unexpected type in diagram file.", Assert.Throws<Exception>(() => CDiagram.load(other)).Message);
            File.Delete(empty);
            File.Delete(other);
        }

        /// <summary>
        /// Viruses come first and cells second, each under its title.
        /// </summary>
        [Fact]
        public void getExportDataGroupsVirusesThenCells()
        {
            CDiagram diagram = new CDiagram();
            Assert.Equal(new List<List<string>> { new List<string> { "_viruses" }, new List<string> { "_cells" } },
                diagram.getExportData());

            place(diagram, eEnemy.cell, 200, 100);
            place(diagram, eEnemy.virus, 50, 60);
            place(diagram, eEnemy.virus, 70, 80);

            Assert.Equal(new List<List<string>> { new List<string> { "_viruses", "34,44", "54,64" }, new List<string> { "_cells", "176,76" } },
                diagram.getExportData());
        }

        /// <summary>
        /// A new diagram has no items and no selection.
        /// </summary>
        [Fact]
        public void resetEmptiesItemsAndClearsSelection()
        {
            CDiagram diagram = new CDiagram();
            place(diagram, eEnemy.virus, 50, 60);
            diagram.select(new Point(50, 60));

            diagram.reset();

            Assert.Empty(diagram.Items);
            Assert.False(diagram.isValidSelection());
        }
    }
}
