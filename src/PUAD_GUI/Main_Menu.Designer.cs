using System;
using System.Drawing;
using System.Windows.Forms;

namespace PUAD_GUI
{
    partial class Main_Menu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Dev_flash_CheckBox = new CheckBox();
            this.Flash_SELF_CheckBox = new CheckBox();
            this.Flash_RCO_CheckBox = new CheckBox();
            this.Flash_DAT_CheckBox = new CheckBox();
            this.CoreOS_CheckBox = new CheckBox();
            this.CoreOS_SELF_CheckBox = new CheckBox();
            this.CoreOS_SPP_CheckBox = new CheckBox();
            this.Other_PUP_CheckBox = new CheckBox();
            this.Other_FULL_CheckBox = new CheckBox();
            this.Other_UPL_CheckBox = new CheckBox();
            this.Other_PS3SWU_CheckBox = new CheckBox();
            this.Other_TAR_CheckBox = new CheckBox();
            this.Other_SPKG_CheckBox = new CheckBox();
            this.Decrypt_Radio = new RadioButton();
            this.Repack_Radio = new RadioButton();
            this.Start_Button = new Button();
            this.Cancel_Button = new Button();
            this.Repack_Button = new Button();
            this.BootOptions_Button = new Button();
            this.Log_TextBox = new LogTextBox();
            this.SuspendLayout();
            // Dev_flash_CheckBox
            this.Dev_flash_CheckBox.AutoSize = true;
            this.Dev_flash_CheckBox.Location = new Point(12, 12);
            this.Dev_flash_CheckBox.Name = "Dev_flash_CheckBox";
            this.Dev_flash_CheckBox.CheckedChanged += new EventHandler(this.Dev_flash_CheckBox_CheckedChanged);
            this.Dev_flash_CheckBox.Text = "Dev_flash";
            // Flash_SELF_CheckBox
            this.Flash_SELF_CheckBox.AutoSize = true;
            this.Flash_SELF_CheckBox.Location = new Point(24, 35);
            this.Flash_SELF_CheckBox.Name = "Flash_SELF_CheckBox";
            this.Flash_SELF_CheckBox.Text = "SELF/SPRX";
            // Flash_RCO_CheckBox
            this.Flash_RCO_CheckBox.AutoSize = true;
            this.Flash_RCO_CheckBox.Location = new Point(24, 58);
            this.Flash_RCO_CheckBox.Name = "Flash_RCO_CheckBox";
            this.Flash_RCO_CheckBox.Text = "RCO";
            // Flash_DAT_CheckBox
            this.Flash_DAT_CheckBox.AutoSize = true;
            this.Flash_DAT_CheckBox.Location = new Point(24, 81);
            this.Flash_DAT_CheckBox.Name = "Flash_DAT_CheckBox";
            this.Flash_DAT_CheckBox.Text = "DAT";
            // CoreOS_CheckBox
            this.CoreOS_CheckBox.AutoSize = true;
            this.CoreOS_CheckBox.Location = new Point(12, 110);
            this.CoreOS_CheckBox.Name = "CoreOS_CheckBox";
            this.CoreOS_CheckBox.CheckedChanged += new EventHandler(this.CoreOS_CheckBox_CheckedChanged);
            this.CoreOS_CheckBox.Text = "CORE_OS";
            // CoreOS_SELF_CheckBox
            this.CoreOS_SELF_CheckBox.AutoSize = true;
            this.CoreOS_SELF_CheckBox.Location = new Point(24, 133);
            this.CoreOS_SELF_CheckBox.Name = "CoreOS_SELF_CheckBox";
            this.CoreOS_SELF_CheckBox.Text = "SELF";
            // CoreOS_SPP_CheckBox
            this.CoreOS_SPP_CheckBox.AutoSize = true;
            this.CoreOS_SPP_CheckBox.Location = new Point(24, 156);
            this.CoreOS_SPP_CheckBox.Name = "CoreOS_SPP_CheckBox";
            this.CoreOS_SPP_CheckBox.Text = "SPP";
            // Other_PUP_CheckBox
            this.Other_PUP_CheckBox.AutoSize = true;
            this.Other_PUP_CheckBox.Image = Properties.Resources.pup_unchecked;
            this.Other_PUP_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_PUP_CheckBox.Location = new Point(160, 12);
            this.Other_PUP_CheckBox.Name = "Other_PUP_CheckBox";
            this.Other_PUP_CheckBox.Text = "PUP";
            this.Other_PUP_CheckBox.CheckedChanged += new EventHandler(this.Other_PUP_CheckBox_CheckedChanged);
            // Other_FULL_CheckBox
            this.Other_FULL_CheckBox.AutoSize = true;
            this.Other_FULL_CheckBox.Image = Properties.Resources.full_unchecked;
            this.Other_FULL_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_FULL_CheckBox.Location = new Point(160, 42);
            this.Other_FULL_CheckBox.Name = "Other_FULL_CheckBox";
            this.Other_FULL_CheckBox.Text = "FULL";
            this.Other_FULL_CheckBox.CheckedChanged += new EventHandler(this.Other_FULL_CheckBox_CheckedChanged);
            // Other_UPL_CheckBox
            this.Other_UPL_CheckBox.AutoSize = true;
            this.Other_UPL_CheckBox.Image = Properties.Resources.upl_unchecked;
            this.Other_UPL_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_UPL_CheckBox.Location = new Point(160, 72);
            this.Other_UPL_CheckBox.Name = "Other_UPL_CheckBox";
            this.Other_UPL_CheckBox.Text = "UPL";
            this.Other_UPL_CheckBox.CheckedChanged += new EventHandler(this.Other_UPL_CheckBox_CheckedChanged);
            // Other_PS3SWU_CheckBox
            this.Other_PS3SWU_CheckBox.AutoSize = true;
            this.Other_PS3SWU_CheckBox.Image = Properties.Resources.ps3swu_unchecked;
            this.Other_PS3SWU_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_PS3SWU_CheckBox.Location = new Point(160, 102);
            this.Other_PS3SWU_CheckBox.Name = "Other_PS3SWU_CheckBox";
            this.Other_PS3SWU_CheckBox.Text = "PS3SWU";
            this.Other_PS3SWU_CheckBox.CheckedChanged += new EventHandler(this.Other_PS3SWU_CheckBox_CheckedChanged);
            // Other_TAR_CheckBox
            this.Other_TAR_CheckBox.AutoSize = true;
            this.Other_TAR_CheckBox.Image = Properties.Resources.update_unchecked;
            this.Other_TAR_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_TAR_CheckBox.Location = new Point(160, 132);
            this.Other_TAR_CheckBox.Name = "Other_TAR_CheckBox";
            this.Other_TAR_CheckBox.Text = "TAR";
            this.Other_TAR_CheckBox.CheckedChanged += new EventHandler(this.Other_TAR_CheckBox_CheckedChanged);
            // Other_SPKG_CheckBox
            this.Other_SPKG_CheckBox.AutoSize = true;
            this.Other_SPKG_CheckBox.Image = Properties.Resources.spkg_unchecked;
            this.Other_SPKG_CheckBox.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Other_SPKG_CheckBox.Location = new Point(160, 162);
            this.Other_SPKG_CheckBox.Name = "Other_SPKG_CheckBox";
            this.Other_SPKG_CheckBox.Text = "SPKG";
            this.Other_SPKG_CheckBox.CheckedChanged += new EventHandler(this.Other_SPKG_CheckBox_CheckedChanged);
            // Decrypt_Radio
            this.Decrypt_Radio.AutoSize = true;
            this.Decrypt_Radio.Checked = true;
            this.Decrypt_Radio.Location = new Point(12, 196);
            this.Decrypt_Radio.Name = "Decrypt_Radio";
            this.Decrypt_Radio.Text = "Decrypt";
            // Repack_Radio
            this.Repack_Radio.AutoSize = true;
            this.Repack_Radio.Location = new Point(150, 196);
            this.Repack_Radio.Name = "Repack_Radio";
            this.Repack_Radio.Text = "Repack";
            // Start_Button
            this.Start_Button.Size = new Size(75, 23);
            this.Start_Button.Click += new EventHandler(this.Start_Button_Click);
            this.Start_Button.Location = new Point(12, 224);
            this.Start_Button.Name = "Start_Button";
            this.Start_Button.Text = "Start";
            // Cancel_Button
            this.Cancel_Button.Enabled = false;
            this.Cancel_Button.Size = new Size(75, 23);
            this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);
            this.Cancel_Button.Location = new Point(93, 224);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Text = "Cancel";
            // Repack_Button
            this.Repack_Button.Size = new Size(156, 23);
            this.Repack_Button.Visible = false;
            this.Repack_Button.Click += new EventHandler(this.Repack_Button_Click);
            this.Repack_Button.Location = new Point(12, 224);
            this.Repack_Button.Name = "Repack_Button";
            this.Repack_Button.Text = "Repack";
            // BootOptions_Button
            this.BootOptions_Button.Size = new Size(110, 23);
            this.BootOptions_Button.Location = new Point(174, 224);
            this.BootOptions_Button.Name = "BootOptions_Button";
            this.BootOptions_Button.Text = "Boot options";
            this.BootOptions_Button.Click += new EventHandler(this.BootOptions_Button_Click);
            // Log_TextBox
            this.Log_TextBox.Multiline = true;
            this.Log_TextBox.ReadOnly = true;
            this.Log_TextBox.ScrollBars = ScrollBars.Vertical;
            this.Log_TextBox.Size = new Size(272, 120);
            this.Log_TextBox.Location = new Point(12, 256);
            this.Log_TextBox.Name = "Log_TextBox";
            // Main_Menu
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 388);
            this.Controls.Add(this.Dev_flash_CheckBox);
            this.Controls.Add(this.Flash_SELF_CheckBox);
            this.Controls.Add(this.Flash_RCO_CheckBox);
            this.Controls.Add(this.Flash_DAT_CheckBox);
            this.Controls.Add(this.CoreOS_CheckBox);
            this.Controls.Add(this.CoreOS_SELF_CheckBox);
            this.Controls.Add(this.CoreOS_SPP_CheckBox);
            this.Controls.Add(this.Other_PUP_CheckBox);
            this.Controls.Add(this.Other_FULL_CheckBox);
            this.Controls.Add(this.Other_UPL_CheckBox);
            this.Controls.Add(this.Other_PS3SWU_CheckBox);
            this.Controls.Add(this.Other_TAR_CheckBox);
            this.Controls.Add(this.Other_SPKG_CheckBox);
            this.Controls.Add(this.Decrypt_Radio);
            this.Controls.Add(this.Repack_Radio);
            this.Controls.Add(this.Start_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.Repack_Button);
            this.Controls.Add(this.BootOptions_Button);
            this.Controls.Add(this.Log_TextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main_Menu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PUAD GUI";
            this.Load += new EventHandler(this.Main_Menu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox Dev_flash_CheckBox;
        private CheckBox Flash_SELF_CheckBox;
        private CheckBox Flash_RCO_CheckBox;
        private CheckBox Flash_DAT_CheckBox;
        private CheckBox CoreOS_CheckBox;
        private CheckBox CoreOS_SELF_CheckBox;
        private CheckBox CoreOS_SPP_CheckBox;
        private CheckBox Other_PUP_CheckBox;
        private CheckBox Other_FULL_CheckBox;
        private CheckBox Other_UPL_CheckBox;
        private CheckBox Other_PS3SWU_CheckBox;
        private CheckBox Other_TAR_CheckBox;
        private CheckBox Other_SPKG_CheckBox;
        private RadioButton Decrypt_Radio;
        private RadioButton Repack_Radio;
        private Button Start_Button;
        private Button Cancel_Button;
        private Button Repack_Button;
        private Button BootOptions_Button;
        private LogTextBox Log_TextBox;
    }
}
