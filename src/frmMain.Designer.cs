namespace EnemyPlacementTester
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTools = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoVirus = new System.Windows.Forms.RadioButton();
            this.rdoCell = new System.Windows.Forms.RadioButton();
            this.chkVision = new System.Windows.Forms.CheckBox();
            this.chkRepulsion = new System.Windows.Forms.CheckBox();
            this.picDiagram = new System.Windows.Forms.PictureBox();
            this.mnuMain.SuspendLayout();
            this.pnlTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).BeginInit();
            this.SuspendLayout();
            //
            // mnuMain
            //
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.mnuMain.Name = "mnuMain";
            //
            // mnuFile
            //
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuExport,
            this.mnuDelete});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            //
            // mnuNew
            //
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Text = "&New";
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            //
            // mnuOpen
            //
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Text = "&Open...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            //
            // mnuSave
            //
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Text = "&Save...";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            //
            // mnuExport
            //
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Text = "&Export...";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            //
            // mnuDelete
            //
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDelete.Text = "&Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            //
            // pnlTools
            //
            this.pnlTools.AutoSize = true;
            this.pnlTools.Controls.Add(this.rdoVirus);
            this.pnlTools.Controls.Add(this.rdoCell);
            this.pnlTools.Controls.Add(this.chkVision);
            this.pnlTools.Controls.Add(this.chkRepulsion);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Name = "pnlTools";
            //
            // rdoVirus
            //
            this.rdoVirus.AutoSize = true;
            this.rdoVirus.Checked = true;
            this.rdoVirus.Name = "rdoVirus";
            this.rdoVirus.Text = "Virus";
            //
            // rdoCell
            //
            this.rdoCell.AutoSize = true;
            this.rdoCell.Name = "rdoCell";
            this.rdoCell.Text = "Cell";
            //
            // chkVision
            //
            this.chkVision.AutoSize = true;
            this.chkVision.Name = "chkVision";
            this.chkVision.Text = "Show vision";
            this.chkVision.CheckedChanged += new System.EventHandler(this.chkRange_CheckedChanged);
            //
            // chkRepulsion
            //
            this.chkRepulsion.AutoSize = true;
            this.chkRepulsion.Name = "chkRepulsion";
            this.chkRepulsion.Text = "Show repulsion";
            this.chkRepulsion.CheckedChanged += new System.EventHandler(this.chkRange_CheckedChanged);
            //
            // picDiagram
            //
            this.picDiagram.BackColor = System.Drawing.Color.White;
            this.picDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDiagram.Name = "picDiagram";
            this.picDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.picDiagram_Paint);
            this.picDiagram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDiagram_MouseDown);
            this.picDiagram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picDiagram_MouseMove);
            this.picDiagram.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picDiagram_MouseUp);
            //
            // frmMain
            //
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.picDiagram);
            this.Controls.Add(this.pnlTools);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "Enemy Placement Tester";
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The main menu of the window.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnuMain;

        /// <summary>
        /// The File menu, holding New, Open, Save and Export.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFile;

        /// <summary>
        /// Starts a new, empty diagram.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuNew;

        /// <summary>
        /// Opens a saved diagram.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;

        /// <summary>
        /// Saves the diagram.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSave;

        /// <summary>
        /// Exports the placements as text.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExport;

        /// <summary>
        /// Deletes the selected enemy (Delete key).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;

        /// <summary>
        /// The strip holding the enemy type choice and the range check boxes.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlTools;

        /// <summary>
        /// Chooses viruses as the type to place.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoVirus;

        /// <summary>
        /// Chooses cells as the type to place.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoCell;

        /// <summary>
        /// Whether the vision ranges are drawn.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVision;

        /// <summary>
        /// Whether the repulsion ranges are drawn.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRepulsion;

        /// <summary>
        /// The drawing area that the diagram is drawn on.
        /// </summary>
        private System.Windows.Forms.PictureBox picDiagram;
    }
}
