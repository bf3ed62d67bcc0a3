using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EnemyPlacementTester
{
    /// <summary>
    /// The main window, where enemies are placed, selected and dragged on a drawing area.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The diagram holding every placed enemy.
        /// </summary>
        private CDiagram diagram = new CDiagram();

        /// <summary>
        /// The factory that creates the enemies to place.
        /// </summary>
        private CItemCreator creator = new CEnemyCreator();

        /// <summary>
        /// Whether the selected enemy is being dragged with the mouse.
        /// </summary>
        private bool dragging;

        /// <summary>
        /// Default constructor for the main window.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draw the diagram, with the ranges that are asked for.
        /// </summary>
        private void picDiagram_Paint(object sender, PaintEventArgs e)
        {
            // draw every enemy, with the ranges the check boxes ask for.
            diagram.drawItems(e.Graphics, chkVision.Checked, chkRepulsion.Checked);
        }

        /// <summary>
        /// Start a drag on an enemy, select one, or place a new one on empty space.
        /// </summary>
        private void picDiagram_MouseDown(object sender, MouseEventArgs e)
        {
            // only the left button places, selects and drags.
            if (e.Button != MouseButtons.Left)
                return;

            // a press inside the selection, or on a newly selected enemy, starts a drag.
            if (diagram.clickingWithin(e.Location) || diagram.select(e.Location))
            {
                dragging = true;
            }
            else
            {
                // empty space: place an enemy of the chosen type.
                IDiagramItem newItem = creator.createItem(rdoVirus.Checked ? eEnemy.virus : eEnemy.cell, e.Location);

                if (newItem != null)
                    diagram.Items.Add(newItem);
            }

            // show the new selection or enemy.
            picDiagram.Invalidate();
        }

        /// <summary>
        /// Move the selected enemy with the mouse while it is dragged.
        /// </summary>
        private void picDiagram_MouseMove(object sender, MouseEventArgs e)
        {
            // centre the selection on the mouse while the button is held.
            if (dragging && e.Button == MouseButtons.Left)
            {
                diagram.moveSelection(e.Location, true);
                picDiagram.Invalidate();
            }
        }

        /// <summary>
        /// End a drag.
        /// </summary>
        private void picDiagram_MouseUp(object sender, MouseEventArgs e)
        {
            // releasing the button ends the drag.
            dragging = false;
        }

        /// <summary>
        /// Redraw when a range is shown or hidden.
        /// </summary>
        private void chkRange_CheckedChanged(object sender, EventArgs e)
        {
            // redraw with the new choice of ranges.
            picDiagram.Invalidate();
        }

        /// <summary>
        /// Start a new, empty diagram.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            // empty the diagram and redraw.
            diagram.reset();
            picDiagram.Invalidate();
        }

        /// <summary>
        /// Open a saved diagram chosen by the user.
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            // ask for the file to open.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // load the diagram, telling the user when the file cannot be read.
                try
                {
                    diagram = CDiagram.load(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Open");
                }
            }

            // show the opened diagram.
            picDiagram.Invalidate();
        }

        /// <summary>
        /// Save the diagram to a file chosen by the user.
        /// </summary>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            // ask for the file to save to.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // save the diagram, telling the user when it cannot be written.
                try
                {
                    diagram.save(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Save");
                }
            }
        }

        /// <summary>
        /// Export the placements to a text file, one line for each title and each enemy.
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e)
        {
            // ask for the text file to export to.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";

                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // write every string of every list, in order.
                try
                {
                    File.WriteAllLines(dialog.FileName, diagram.getExportData().SelectMany(list => list));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Export");
                }
            }
        }

        /// <summary>
        /// Delete the selected enemy.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // remove the selected enemy, leaving nothing selected.
            if (diagram.isValidSelection())
            {
                diagram.Items.Remove(diagram.getSelection());
                diagram.CurrentSelection = -1;
                picDiagram.Invalidate();
            }
        }
    }
}
