/*
 * A checkbox dialog for picking entries from FileTree, which the caller fills; the window title
 * reads "Select file/s to decrypt". Select all and Deselect all tick or untick the top-level
 * nodes. Accept closes the form only if at least one top-level node is checked, and otherwise
 * shows a warning whose text comes from SelectFile. The caller can reword the title and buttons
 * through the text properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PUAD_GUI.Properties;

namespace PUAD_GUI
{
    public class File_selector : Form
    {
        /// <summary>
        /// Used only as the text of Accept's warning box, not as a chosen file.
        /// </summary>
        public string select_file;

        private static ImageList _imageList;

        private IContainer components;
        private Button TreeSelectAll_Button;
        private Button TreeDeselectAll_Button;
        public TreeView FileTree;
        public Button TreeAccept_Button;

        public string SelectFile
        {
            get
            {
                return select_file;
            }
            set
            {
                select_file = value;
            }
        }

        public string TreeTitleText
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public string TreeAcceptText
        {
            get
            {
                return TreeAccept_Button.Text;
            }
            set
            {
                TreeAccept_Button.Text = value;
            }
        }

        public string TreeSelectAllText
        {
            get
            {
                return TreeSelectAll_Button.Text;
            }
            set
            {
                TreeSelectAll_Button.Text = value;
            }
        }

        public string TreeDeselectAllText
        {
            get
            {
                return TreeDeselectAll_Button.Text;
            }
            set
            {
                TreeDeselectAll_Button.Text = value;
            }
        }

        public static ImageList ImageList
        {
            get
            {
                // Built once on first use and shared by every instance; its single image sits at
                // index 0, which the Load handler uses as the node image.
                if (_imageList == null)
                {
                    _imageList = new ImageList();
                    _imageList.Images.Add("Applications", Resources.File);
                }

                return _imageList;
            }
        }

        public File_selector(Main_Menu Main_global)
        {

            InitializeComponent();
            // Must run after InitializeComponent, because FileTree is created there.
            FileTree.ImageList = ImageList;

        }

        private void TreeSelectAll_Button_Click(object sender, EventArgs e)
        {
            // Only root nodes are visited, so any child nodes keep their check state.
            foreach (TreeNode CurrentNode in this.FileTree.Nodes)
            {
        
                    CurrentNode.Checked = true;
               
            }
        }

        private void TreeDeselectAll_Button_Click(object sender, EventArgs e)
        {
            foreach (TreeNode CurrentNode in this.FileTree.Nodes)
            {

                 CurrentNode.Checked = false;

            }
        }

        private void TreeAccept_Button_Click(object sender, EventArgs e)
        {
            // Works as a flag rather than a tally: with three roots checked it is still 1.
            int count = 0;

            foreach (TreeNode CurrentNode in this.FileTree.Nodes)
            {

                if (CurrentNode.Checked)
                {
                    count = 1;
                    // The text of each checked root goes to the console.
                    Console.WriteLine(CurrentNode.Text);
                }
            }
            if (count != 1)
            {
                // The caption is Main_Menu.full_version, and the form stays open.
                MessageBox.Show(SelectFile, Main_Menu.full_version, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            } else
            {
                this.Close();          
            }
        }

        private void File_selector_Load(object sender, EventArgs e)
        {
            // CheckBoxes is set at load time, so nodes added before the form is shown get
            // checkboxes too.
            this.FileTree.CheckBoxes = true;
            this.FileTree.ImageIndex = 0;
            this.FileTree.SelectedImageIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is false, so the title bar has no close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.FileTree = new TreeView();
            this.TreeSelectAll_Button = new Button();
            this.TreeDeselectAll_Button = new Button();
            this.TreeAccept_Button = new Button();
            this.SuspendLayout();
            // 
            // FileTree
            // 
            this.FileTree.Location = new Point(1, 0);
            this.FileTree.Name = "FileTree";
            this.FileTree.Size = new Size(281, 270);
            this.FileTree.TabIndex = 0;
            // 
            // TreeSelectAll_Button
            // 
            this.TreeSelectAll_Button.Location = new Point(99, 289);
            this.TreeSelectAll_Button.Name = "TreeSelectAll_Button";
            this.TreeSelectAll_Button.Size = new Size(75, 23);
            this.TreeSelectAll_Button.TabIndex = 1;
            this.TreeSelectAll_Button.Text = "Select all";
            this.TreeSelectAll_Button.UseVisualStyleBackColor = true;
            this.TreeSelectAll_Button.Click += new EventHandler(this.TreeSelectAll_Button_Click);
            // 
            // TreeDeselectAll_Button
            // 
            this.TreeDeselectAll_Button.Location = new Point(188, 289);
            this.TreeDeselectAll_Button.Name = "TreeDeselectAll_Button";
            this.TreeDeselectAll_Button.Size = new Size(75, 23);
            this.TreeDeselectAll_Button.TabIndex = 2;
            this.TreeDeselectAll_Button.Text = "Deselect all";
            this.TreeDeselectAll_Button.UseVisualStyleBackColor = true;
            this.TreeDeselectAll_Button.Click += new EventHandler(this.TreeDeselectAll_Button_Click);
            // 
            // TreeAccept_Button
            // 
            this.TreeAccept_Button.Location = new Point(10, 289);
            this.TreeAccept_Button.Name = "TreeAccept_Button";
            this.TreeAccept_Button.Size = new Size(75, 23);
            this.TreeAccept_Button.TabIndex = 3;
            this.TreeAccept_Button.Text = "Accept";
            this.TreeAccept_Button.UseVisualStyleBackColor = true;
            this.TreeAccept_Button.Click += new EventHandler(this.TreeAccept_Button_Click);
            // 
            // File_selector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(283, 330);
            this.ControlBox = false;
            this.Controls.Add(this.TreeAccept_Button);
            this.Controls.Add(this.TreeDeselectAll_Button);
            this.Controls.Add(this.TreeSelectAll_Button);
            this.Controls.Add(this.FileTree);
            this.MaximizeBox = false;
            this.Name = "File_selector";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select file/s to decrypt";
            this.Load += new EventHandler(this.File_selector_Load);
            this.ResumeLayout(false);
        }
    }
}
