using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace EnemyPlacementTester
{
    /// <summary>
    /// A class that manages all the items that are placed on the enemy placement tester.
    /// </summary>
    [Serializable]
    public class CDiagram
    {
        /// <summary>
        /// An arraylist managing all the items on the tester.
        /// </summary>
        private ArrayList items;

        /// <summary>
        /// The index of the current selection of the ArrayList.
        /// </summary>
        private int currentSelection;

        /// <summary>
        /// Get a reference to the list of items.
        /// </summary>
        public ArrayList Items
        {
            get { return items; }
        }

        /// <summary>
        /// Get/set the current selection index.
        /// </summary>
        public int CurrentSelection
        {
            get { return currentSelection; }
            set { currentSelection = value; }
        }

        /// <summary>
        /// Default constructor for CDiagram.
        /// </summary>
        public CDiagram()
        {
            // Index -1 means nothing is selected. Any index of 0 or above is treated as a valid
            // index into items.
            items = new ArrayList();
            currentSelection = -1;
        }

        /// <summary>
        /// Check if the user is clicking the currently selected element after
        /// checking selections.
        /// </summary>
        /// <param name="mouseClick">The point where the user clicked on the screen.</param>
        public bool clickingWithin(Point mouseClick)
        {
            if (isValidSelection())
            {
                // check the element is actually selected.
                return ((IDiagramItem)items[currentSelection]).containsPoint(mouseClick);
            }

            return false;
        }

        /// <summary>
        /// Draw all the items that are stored in the array list to a graphics device.
        /// </summary>
        /// <param name="g">The graphics device to draw the items with.</param>
        public void drawItems(Graphics g, bool showVision, bool showRepulsion)
        {
            int count = 0;

            // loop through all the items and pass in the arguments.
            foreach (IDiagramItem item in items)
            {
                // check the item is the one that is currently selected.
                item.draw(g, showVision, showRepulsion, count == currentSelection);

                count++;
            }
        }

        /// <summary>
        /// Get the export data from all the items that are currently on the tester.
        /// Returns a list in an order where viruses are first, then cells follow.
        /// </summary>
        /// <returns>A collection of exportable data.</returns>
        public List<List<string>> getExportData()
        {
            // create a new list to store the data.
            List<List<string>> exportData = new List<List<string>>();

            // create two lists to store the data, seperately.
            List<string> virusData = new List<string>();
            // Each list starts with a title entry, so an empty group still exports its title line.
            List<string> cellData = new List<string>();

            // add the titles for each list.
            virusData.Add("_viruses");
            cellData.Add("_cells");

            // loop through all the items that are currently stored.
            foreach (IDiagramItem item in items)
            {
                // check the data the item is storing.
                switch (((CEnemyItem)(item)).Type)
                {
                    // Every item is cast to CEnemyItem, so an IDiagramItem of any other kind in
                    // the list would make the export fail.
                    case eEnemy.virus:
                        // add virus data.
                        virusData.Add(item.getExportData());
                        break;

                    case eEnemy.cell:
                        // add cell data.
                        cellData.Add(item.getExportData());
                        break;

                    default:
                        // handle unexpected data.
                        throw new Exception("Unexpected case statement result.");
                }
            }

            // add the data to the list in the given output order.
            exportData.Add(virusData);
            // Viruses always come before cells, whatever order the items were placed in.
            exportData.Add(cellData);

            return exportData;
        }

        /// <summary>
        /// Allows a user to get a reference to the current selection.
        /// </summary>
        /// <returns>The currently selected item or null if the index is invalid.</returns>
        public CEnemy getSelection()
        {
            if (isValidSelection())
            {
                // The cast assumes every item is a CEnemy. Any other CEnemyItem subclass in the
                // list would fail this cast.
                return ((CEnemy)items[currentSelection]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Check if the current selection is valid (zero or greater);
        /// </summary>
        /// <returns>Whether or not the selection is valid.</returns>
        public bool isValidSelection()
        {
            // This only checks the lower bound. Removing items without also resetting
            // currentSelection could leave an index past the end of the list.
            return (currentSelection >= 0);
        }

        /// <summary>
        /// Load in a file of serialized diagrams.
        /// </summary>
        /// <param name="fileName">The name of the file to load.</param>
        /// <returns>The loaded diagram.</returns>
        public static CDiagram load(string fileName)
        {
            // hold the stream outside the try, so the error path can close it.
            FileStream inputStream = null;

            try
            {
                // open a stream to read the data.
                inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                // hold a reference to the diagram to load.
                CDiagram output;

                // create a deserializer to load in the diagram, restricted to the diagram's own types.
                BinaryFormatter inputFormatter = new BinaryFormatter();
                // The binder only accepts ArrayList, Rectangle, Bitmap and this assembly's diagram
                // types. Any other type named in the file throws a SerializationException instead
                // of being created.
                inputFormatter.Binder = new DiagramSerializationBinder();

                // check the file is not empty.
                if (inputStream.Length > 0)
                {
                    // deserialize.
                    output = (CDiagram)inputFormatter.Deserialize(inputStream);
                    // The selection is cleared after loading, so a saved index cannot point past
                    // the end of the loaded list.
                    output.currentSelection = -1;
                }
                else
                {
                    // An empty file is rejected before deserializing, because the formatter cannot
                    // read a diagram from zero bytes.
                    throw new Exception("Error, cannot open empty file.");
                }

                // close the file.
                inputStream.Close();

                // return the diagram.
                return output;
            }
            catch (Exception e)
            {
                // close the file, if it was opened, so a refused file is not left locked.
                if (inputStream != null)
                    inputStream.Close();

                // Only the message is passed on, and the original exception type and stack trace
                // are lost.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Move the current selection to a new location, according to mouse input.
        /// </summary>
        /// <param name="newPosition">The new position of the item.</param>
        public void moveSelection(Point newPosition, bool usingMouse)
        {
            // call the updatePosition method for the drawn item, which will change its dimensions
            // according to the newPosition variable.
            ((IDiagramItem)items[currentSelection]).updatePosition(newPosition, usingMouse);
        }

        /// <summary>
        /// Clear the item list to allow another diagram to be drawn (and effectively reset the program).
        /// </summary>
        public void reset()
        {
            // empty the arraylist.
            items.Clear();

            // reset the current position.
            currentSelection = -1;
        }

        /// <summary>
        /// Save the list of items to a file according to serialized data.
        /// </summary>
        /// <param name="fileName">The file to save to.</param>
        public void save(string fileName)
        {
            try
            {
                // open a stream to the file that is being saved, emptying any earlier save.
                FileStream outputStream = new FileStream(fileName, FileMode.Create);

                // create a serializer for the diagram.
                BinaryFormatter outputFormatter = new BinaryFormatter();

                // serialize the diagram so it can be loaded in again.
                outputFormatter.Serialize(outputStream, this);

                // close the stream.
                outputStream.Close();
            }
            catch
            {
                // an error occurred, handle it.
                throw new Exception("Error saving data.");
            }
        }

        /// <summary>
        /// Handle a user in the program selecting an element and update the current position
        /// if appropriate.
        /// </summary>
        /// <param name="searchLocation">The location of the point to check.</param>
        /// <returns>Whether or not the current element is different so that the display can be updated.</returns>
        public bool select(Point searchLocation)
        {
            // cycle through the items to see if the current point is located inside
            // any of them's bounds.
            int count = 0;

            // save the current index.
            int oldSelection = currentSelection;

            // No break is used, so when items overlap, the last matching item wins. The last
            // matching item is also the one drawn on top.
            foreach (IDiagramItem item in items)
            {
                // check if the user has searched within an item's bounds.
                if (item.containsPoint(searchLocation))
                {
                    // if the user has searched inside an element's bounds, set that value to be the
                    // currently selected element.
                    currentSelection = count;
                }

                // If no item contains the point, the old selection is kept rather than cleared.
                count++;
            }

            // return whether or not the selection is different (but not it has to be valid).
            return !(currentSelection == oldSelection);
        }
    }

    /// <summary>
    /// Limits deserialization to the types a saved diagram is made of.
    /// </summary>
    internal sealed class DiagramSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(ArrayList).FullName)
                return typeof(ArrayList);

            if (typeName == typeof(Rectangle).FullName)
                return typeof(Rectangle);

            if (typeName == typeof(Bitmap).FullName)
                return typeof(Bitmap);

            // GetType looks only in this assembly, so a type name from another assembly returns
            // null here and falls through to the exception.
            Type ownType = typeof(CDiagram).Assembly.GetType(typeName);

            // Any class in this assembly that implements IDiagramItem is accepted, so new item
            // types can be loaded without changing this list.
            if (ownType != null && (ownType == typeof(CDiagram) || ownType == typeof(eEnemy)
                || typeof(IDiagramItem).IsAssignableFrom(ownType)))
                return ownType;

            throw new SerializationException("Unexpected type in diagram file.");
        }
    }
}
