/*
 * Provides a settings dialog for a bin\boot.ini file under Main_Menu.home_dir, kept as key=value
 * lines. The file holds six settings, and each one is shown as a two-choice drop-down list whose
 * text comes from the main menu's resource manager. On Load, the captions are set and box_process
 * parses the file into the *_result fields, then fills and preselects the boxes. Save resets the
 * file to the boot_empty resource template and fills in each key through Replace, a whole-file
 * regex substitution. Cancel closes the form without writing anything.
 */
using System;
using System.IO;
using System.Text;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace PUAD_GUI {
    // ### Boot Options Form ###
    public class Boot_options : Form {

        // GUI
        private Label BO_Language_Label;
        private Label BO_FileInfo_Label;
        private Label BO_Suffix_Label;
        private Label BO_Warning_Label;
        private Label BO_Check_Label;
        private Label BO_Music_Label;

        /// <summary>
        /// Each box is set to DropDownList in InitializeComponent and gets two localized entries
        /// from box_process. A selection is made by assigning the text of one of those entries.
        /// </summary>
        private ComboBox BO_Language_ComboBox;
        private ComboBox BO_Music_ComboBox;
        private ComboBox BO_FileInfo_ComboBox;
        private ComboBox BO_Warning_ComboBox;
        private ComboBox BO_Check_ComboBox;
        private ComboBox BO_Suffix_ComboBox;

        private Button BO_Save_Button;
        private Button BO_Cancel_Button;

        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;

        // Init vars
        private Main_Menu Main_global = new Main_Menu();
        /// <summary>
        /// Full path of the settings file, fixed when the form is created from the static home
        /// directory. box_process and the save handler also rebuild this same path inline.
        /// </summary>
        string boot_file = string.Format("{0}\\bin\\boot.ini", Main_Menu.home_dir);

        /// <summary>
        /// Parsed values from box_process. The on/off keys hold 1 or 0, and lang_result holds 1 for
        /// es and 2 for en. An int field starts at 0, so an absent on/off key reads as disabled and
        /// an absent lang key leaves the language box unselected.
        /// </summary>
        private int lang_result;
        private int file_info_result;
        private int music_result;
        private int check_result;
        private int warning_result;
        private int suffix_result;

        private System.ComponentModel.IContainer components;

        // Load
        public Boot_options(Main_Menu Main_global) {
            InitializeComponent();
            // Replaces the field's initial Main_Menu with the caller's instance, whose res_man
            // supplies every caption and entry text on this form.
            this.Main_global = Main_global;
        }

        private void Boot_options_Load(object sender, EventArgs e){
            // Captions are localized on Load rather than in the constructor, so they follow
            // Main_Menu.cul as it stands when the form is shown.
            this.Text = Main_global.res_man.GetString("boot_options_text", Main_Menu.cul);

            BO_Language_Label.Text = Main_global.res_man.GetString("language_text", Main_Menu.cul);
            BO_Music_Label.Text = Main_global.res_man.GetString("music_text", Main_Menu.cul);
            BO_FileInfo_Label.Text = Main_global.res_man.GetString("bo_fileinfo_text", Main_Menu.cul);
            BO_Check_Label.Text = Main_global.res_man.GetString("bo_check_text", Main_Menu.cul);
            BO_Warning_Label.Text = Main_global.res_man.GetString("bo_warning_text", Main_Menu.cul);
            BO_Suffix_Label.Text = Main_global.res_man.GetString("bo_suffix_text", Main_Menu.cul);

            BO_Save_Button.Text = Main_global.res_man.GetString("bo_save_text", Main_Menu.cul);
            BO_Cancel_Button.Text = Main_global.res_man.GetString("bo_cancel_text", Main_Menu.cul);

            // Needs the controls created by InitializeComponent, and refills them from the file on
            // each call.
            box_process();
        }

        /// <summary>
        /// Reads the whole file, runs Regex.Replace with searchFor as a pattern, and writes the
        /// result back to the same path. The reader is closed before the writer opens that path.
        /// Any exception, such as a missing file, returns false. Every match anywhere in the file
        /// is replaced, so a line "music=" becomes "music=1".
        /// </summary>
        public static bool Replace(string file, string searchFor, string replaceWith) {
            try {
                StreamReader sr = new StreamReader(file);
                string line = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                line = Regex.Replace(line, searchFor, replaceWith);
                System.IO.StreamWriter sw = new StreamWriter(file);
                sw.Write(line);
                sw.Close();
                sw.Dispose();
                return true;
            } catch (Exception) {
                return false;
            }
        }

        // Get boot.ini settings
        public void box_process() {
            int linenum = 0;
            // When the file is missing, the boot resource is written to bin\boot.ini relative to
            // the working directory. The read below then opens the path under home_dir.
            if (!File.Exists(boot_file)) {
                File.WriteAllText("bin\\boot.ini", Properties.Resources.boot);
            }
            string line;
            System.IO.StreamReader file = new System.IO.StreamReader(string.Format("{0}\\bin\\boot.ini", Main_Menu.home_dir));
            // A line must equal a whole key=value text exactly. Other lines and variants in
            // spacing or case are ignored, and if a key appears twice, the later line wins.
            while ((line = file.ReadLine()) != null) {
                if (line == "lang=es") {
                    lang_result = 1;
                }else if (line == "lang=en") {
                    lang_result = 2;
                }
                if (line == "file_info=1") {
                    file_info_result = 1;
                }else if (line == "file_info=0") {
                    file_info_result = 0;
                }
                if (line == "check=1") {
                    check_result = 1;
                }else if (line == "check=0") {
                    check_result = 0;
                }
                if (line == "music=1") {
                    music_result = 1;
                }else if (line == "music=0") {
                    music_result = 0;
                }
                if (line == "warning_popup=1") {
                    warning_result = 1;
                }else if (line == "warning_popup=0") {
                    warning_result = 0;
                }
                if (line == "suffix=1") {
                    suffix_result = 1;
                }else if (line == "suffix=0") {
                    suffix_result = 0;
                }
                linenum++;
             }
            // Closing the reader before the boxes are filled releases the file, so the save
            // handler can overwrite it.
            file.Close();
            // Items are cleared first, so repeated calls do not add duplicate entries.
            BO_Language_ComboBox.Items.Clear();
            BO_Music_ComboBox.Items.Clear();
            BO_FileInfo_ComboBox.Items.Clear();
            BO_Check_ComboBox.Items.Clear();
            BO_Warning_ComboBox.Items.Clear();
            BO_Suffix_ComboBox.Items.Clear();

            // English is added before Spanish, making index 0 English. The selection below goes by
            // text, not by index.
            BO_Language_ComboBox.Items.Add(Main_global.res_man.GetString("english_text", Main_Menu.cul));
            BO_Language_ComboBox.Items.Add(Main_global.res_man.GetString("spanish_text", Main_Menu.cul));

            BO_Music_ComboBox.Items.Add(Main_global.res_man.GetString("enabled_text", Main_Menu.cul));
            BO_Music_ComboBox.Items.Add(Main_global.res_man.GetString("disabled_text", Main_Menu.cul));

            BO_FileInfo_ComboBox.Items.Add(Main_global.res_man.GetString("enabled_text", Main_Menu.cul));
            BO_FileInfo_ComboBox.Items.Add(Main_global.res_man.GetString("disabled_text", Main_Menu.cul));

            BO_Check_ComboBox.Items.Add(Main_global.res_man.GetString("enabled_text", Main_Menu.cul));
            BO_Check_ComboBox.Items.Add(Main_global.res_man.GetString("disabled_text", Main_Menu.cul));

            BO_Warning_ComboBox.Items.Add(Main_global.res_man.GetString("enabled_text", Main_Menu.cul));
            BO_Warning_ComboBox.Items.Add(Main_global.res_man.GetString("disabled_text", Main_Menu.cul));

            BO_Suffix_ComboBox.Items.Add(Main_global.res_man.GetString("enabled_text", Main_Menu.cul));
            BO_Suffix_ComboBox.Items.Add(Main_global.res_man.GetString("disabled_text", Main_Menu.cul));
            
            // Assigning Text on a DropDownList box picks the item with that text. The on/off
            // results are only ever 0 or 1, so each of the five on/off boxes ends with a
            // selection. The language box stays empty when lang_result is 0.
            if (lang_result == 1) {
                BO_Language_ComboBox.Text = Main_global.res_man.GetString("spanish_text", Main_Menu.cul); 
            }else if (lang_result == 2) {
                BO_Language_ComboBox.Text = Main_global.res_man.GetString("english_text", Main_Menu.cul);
            }
            if (music_result == 1) {
                BO_Music_ComboBox.Text = Main_global.res_man.GetString("enabled_text", Main_Menu.cul);
            }else if (music_result == 0) {
                BO_Music_ComboBox.Text = Main_global.res_man.GetString("disabled_text", Main_Menu.cul);
            }
            if(file_info_result == 1) {
                BO_FileInfo_ComboBox.Text = Main_global.res_man.GetString("enabled_text", Main_Menu.cul);
            }else if (file_info_result == 0) {
                BO_FileInfo_ComboBox.Text = Main_global.res_man.GetString("disabled_text", Main_Menu.cul);
            }
            if (check_result == 1) {
                BO_Check_ComboBox.Text = Main_global.res_man.GetString("enabled_text", Main_Menu.cul);
            }else if (check_result == 0) {
                BO_Check_ComboBox.Text = Main_global.res_man.GetString("disabled_text", Main_Menu.cul);
            }
            if (warning_result == 1) {
                BO_Warning_ComboBox.Text = Main_global.res_man.GetString("enabled_text", Main_Menu.cul);
            }else if (warning_result == 0) {
                BO_Warning_ComboBox.Text = Main_global.res_man.GetString("disabled_text", Main_Menu.cul);
            }
            if (suffix_result == 1) {
                BO_Suffix_ComboBox.Text = Main_global.res_man.GetString("enabled_text", Main_Menu.cul);
            }else if (suffix_result == 0) {
                BO_Suffix_ComboBox.Text = Main_global.res_man.GetString("disabled_text", Main_Menu.cul);
            }
        }

        // Close
        private void BO_Cancel_Button_Click(object sender, EventArgs e) {
            // Closes without touching the file, so any changes made in the boxes are dropped.
            Close();
        }

        // Save
        private void BO_Save_Button_Click(object sender, EventArgs e) {
            // The file is overwritten first with the boot_empty template, so each key's value
            // starts empty. Without this, replacing "music=" in a file already holding "music=0"
            // would give "music=10". Each occurrence of a key in the template then receives the
            // chosen value.
            File.WriteAllText(string.Format("{0}\\bin\\boot.ini", Main_Menu.home_dir), Properties.Resources.boot_empty);
            // Each box's selection is compared with the resource strings of the current culture.
            // The language box reads Text, "" when no language is selected, so its key stays empty.
            // The return value of Replace is not checked.
            if (BO_Language_ComboBox.Text == Main_global.res_man.GetString("english_text", Main_Menu.cul)) {
                Replace(boot_file, "lang=", "lang=en");
            } else if (BO_Language_ComboBox.Text == Main_global.res_man.GetString("spanish_text", Main_Menu.cul)) {
                Replace(boot_file, "lang=", "lang=es");
            } 
            // SelectedItem is the entry picked in box_process or by the user. ToString gives its
            // text, which is compared with the same resource strings used to fill the box.
            if (BO_Music_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("enabled_text", Main_Menu.cul)) {
                Replace(boot_file, "music=", "music=1");
            } else if (BO_Music_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("disabled_text", Main_Menu.cul)) {
                Replace(boot_file, "music=", "music=0");
            }
            if (BO_FileInfo_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("enabled_text", Main_Menu.cul)) {
                Replace(boot_file, "file_info=", "file_info=1");
            } else if (BO_FileInfo_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("disabled_text", Main_Menu.cul)) {
                Replace(boot_file, "file_info=", "file_info=0");
            }
            if (BO_Check_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("enabled_text", Main_Menu.cul)) {
                Replace(boot_file, "check=", "check=1");
            } else if (BO_Check_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("disabled_text", Main_Menu.cul)) {
                Replace(boot_file, "check=", "check=0");
            }
            if (BO_Warning_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("enabled_text", Main_Menu.cul)) {
                Replace(boot_file, "warning_popup=", "warning_popup=1");
            } else if (BO_Warning_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("disabled_text", Main_Menu.cul)) {
                Replace(boot_file, "warning_popup=", "warning_popup=0");
            }
            if (BO_Suffix_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("enabled_text", Main_Menu.cul)) {
                Replace(boot_file, "suffix=", "suffix=1");
            } else if (BO_Suffix_ComboBox.SelectedItem.ToString() == Main_global.res_man.GetString("disabled_text", Main_Menu.cul)) {
                Replace(boot_file, "suffix=", "suffix=0");
            }
            // Closes after saving. The new values are written to disk only; this handler updates
            // neither the form's fields nor Main_global.
            Close();
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
                base.Dispose(disposing);
            }

        /// <summary>
        /// Designer-generated layout with six rows of label, icon and box, spaced 36 pixels apart
        /// from y 34. Save and Cancel are wired to their click handlers and Load to
        /// Boot_options_Load. ControlBox is off, so the title bar offers no close button.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Boot_options));
            this.BO_Language_Label = new System.Windows.Forms.Label();
            this.BO_FileInfo_Label = new System.Windows.Forms.Label();
            this.BO_Suffix_Label = new System.Windows.Forms.Label();
            this.BO_Warning_Label = new System.Windows.Forms.Label();
            this.BO_Check_Label = new System.Windows.Forms.Label();
            this.BO_Music_Label = new System.Windows.Forms.Label();
            this.BO_Language_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_Music_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_FileInfo_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_Warning_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_Check_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_Suffix_ComboBox = new System.Windows.Forms.ComboBox();
            this.BO_Save_Button = new System.Windows.Forms.Button();
            this.BO_Cancel_Button = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // BO_Language_Label
            // 
            this.BO_Language_Label.AutoSize = true;
            this.BO_Language_Label.Location = new System.Drawing.Point(60, 38);
            this.BO_Language_Label.Name = "BO_Language_Label";
            this.BO_Language_Label.Size = new System.Drawing.Size(55, 13);
            this.BO_Language_Label.TabIndex = 0;
            this.BO_Language_Label.Text = "Language";
            // 
            // BO_FileInfo_Label
            // 
            this.BO_FileInfo_Label.AutoSize = true;
            this.BO_FileInfo_Label.Location = new System.Drawing.Point(60, 110);
            this.BO_FileInfo_Label.Name = "BO_FileInfo_Label";
            this.BO_FileInfo_Label.Size = new System.Drawing.Size(43, 13);
            this.BO_FileInfo_Label.TabIndex = 1;
            this.BO_FileInfo_Label.Text = "File info";
            // 
            // BO_Suffix_Label
            // 
            this.BO_Suffix_Label.AutoSize = true;
            this.BO_Suffix_Label.Location = new System.Drawing.Point(60, 218);
            this.BO_Suffix_Label.Name = "BO_Suffix_Label";
            this.BO_Suffix_Label.Size = new System.Drawing.Size(66, 13);
            this.BO_Suffix_Label.TabIndex = 4;
            this.BO_Suffix_Label.Text = "PUAD Suffix";
            // 
            // BO_Warning_Label
            // 
            this.BO_Warning_Label.AutoSize = true;
            this.BO_Warning_Label.Location = new System.Drawing.Point(60, 182);
            this.BO_Warning_Label.Name = "BO_Warning_Label";
            this.BO_Warning_Label.Size = new System.Drawing.Size(85, 13);
            this.BO_Warning_Label.TabIndex = 5;
            this.BO_Warning_Label.Text = "Warning popups";
            // 
            // BO_Check_Label
            // 
            this.BO_Check_Label.AutoSize = true;
            this.BO_Check_Label.Location = new System.Drawing.Point(60, 146);
            this.BO_Check_Label.Name = "BO_Check_Label";
            this.BO_Check_Label.Size = new System.Drawing.Size(38, 13);
            this.BO_Check_Label.TabIndex = 6;
            this.BO_Check_Label.Text = "Check";
            // 
            // BO_Music_Label
            // 
            this.BO_Music_Label.AutoSize = true;
            this.BO_Music_Label.Location = new System.Drawing.Point(60, 74);
            this.BO_Music_Label.Name = "BO_Music_Label";
            this.BO_Music_Label.Size = new System.Drawing.Size(35, 13);
            this.BO_Music_Label.TabIndex = 7;
            this.BO_Music_Label.Text = "Music";
            // 
            // BO_Language_ComboBox
            // 
            this.BO_Language_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_Language_ComboBox.FormattingEnabled = true;
            this.BO_Language_ComboBox.Location = new System.Drawing.Point(163, 34);
            this.BO_Language_ComboBox.Name = "BO_Language_ComboBox";
            this.BO_Language_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_Language_ComboBox.TabIndex = 8;
            // 
            // BO_Music_ComboBox
            // 
            this.BO_Music_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_Music_ComboBox.FormattingEnabled = true;
            this.BO_Music_ComboBox.Location = new System.Drawing.Point(163, 70);
            this.BO_Music_ComboBox.Name = "BO_Music_ComboBox";
            this.BO_Music_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_Music_ComboBox.TabIndex = 9;
            // 
            // BO_FileInfo_ComboBox
            // 
            this.BO_FileInfo_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_FileInfo_ComboBox.FormattingEnabled = true;
            this.BO_FileInfo_ComboBox.Location = new System.Drawing.Point(163, 106);
            this.BO_FileInfo_ComboBox.Name = "BO_FileInfo_ComboBox";
            this.BO_FileInfo_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_FileInfo_ComboBox.TabIndex = 10;
            // 
            // BO_Warning_ComboBox
            // 
            this.BO_Warning_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_Warning_ComboBox.FormattingEnabled = true;
            this.BO_Warning_ComboBox.Location = new System.Drawing.Point(163, 178);
            this.BO_Warning_ComboBox.Name = "BO_Warning_ComboBox";
            this.BO_Warning_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_Warning_ComboBox.TabIndex = 11;
            // 
            // BO_Check_ComboBox
            // 
            this.BO_Check_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_Check_ComboBox.FormattingEnabled = true;
            this.BO_Check_ComboBox.Location = new System.Drawing.Point(163, 142);
            this.BO_Check_ComboBox.Name = "BO_Check_ComboBox";
            this.BO_Check_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_Check_ComboBox.TabIndex = 12;
            // 
            // BO_Suffix_ComboBox
            // 
            this.BO_Suffix_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BO_Suffix_ComboBox.FormattingEnabled = true;
            this.BO_Suffix_ComboBox.Location = new System.Drawing.Point(163, 214);
            this.BO_Suffix_ComboBox.Name = "BO_Suffix_ComboBox";
            this.BO_Suffix_ComboBox.Size = new System.Drawing.Size(98, 21);
            this.BO_Suffix_ComboBox.TabIndex = 13;
            // 
            // BO_Save_Button
            // 
            this.BO_Save_Button.Location = new System.Drawing.Point(56, 271);
            this.BO_Save_Button.Name = "BO_Save_Button";
            this.BO_Save_Button.Size = new System.Drawing.Size(75, 23);
            this.BO_Save_Button.TabIndex = 14;
            this.BO_Save_Button.Text = "Save";
            this.BO_Save_Button.UseVisualStyleBackColor = true;
            this.BO_Save_Button.Click += new System.EventHandler(this.BO_Save_Button_Click);
            // 
            // BO_Cancel_Button
            // 
            this.BO_Cancel_Button.Location = new System.Drawing.Point(159, 271);
            this.BO_Cancel_Button.Name = "BO_Cancel_Button";
            this.BO_Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.BO_Cancel_Button.TabIndex = 15;
            this.BO_Cancel_Button.Text = "Cancel";
            this.BO_Cancel_Button.UseVisualStyleBackColor = true;
            this.BO_Cancel_Button.Click += new System.EventHandler(this.BO_Cancel_Button_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PUAD_GUI.Properties.Resources.Language;
            this.pictureBox1.Location = new System.Drawing.Point(30, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PUAD_GUI.Properties.Resources.Music;
            this.pictureBox2.Location = new System.Drawing.Point(30, 70);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PUAD_GUI.Properties.Resources.File_info_icon;
            this.pictureBox3.Location = new System.Drawing.Point(30, 106);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PUAD_GUI.Properties.Resources.Check;
            this.pictureBox4.Location = new System.Drawing.Point(30, 142);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 19;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::PUAD_GUI.Properties.Resources.Warning_icon;
            this.pictureBox5.Location = new System.Drawing.Point(30, 178);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 20;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::PUAD_GUI.Properties.Resources.PUAD_GUI_Icon;
            this.pictureBox6.Location = new System.Drawing.Point(30, 214);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 21;
            this.pictureBox6.TabStop = false;
            // 
            // Boot_options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(290, 328);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BO_Cancel_Button);
            this.Controls.Add(this.BO_Save_Button);
            this.Controls.Add(this.BO_Suffix_ComboBox);
            this.Controls.Add(this.BO_Check_ComboBox);
            this.Controls.Add(this.BO_Warning_ComboBox);
            this.Controls.Add(this.BO_FileInfo_ComboBox);
            this.Controls.Add(this.BO_Music_ComboBox);
            this.Controls.Add(this.BO_Language_ComboBox);
            this.Controls.Add(this.BO_Music_Label);
            this.Controls.Add(this.BO_Check_Label);
            this.Controls.Add(this.BO_Warning_Label);
            this.Controls.Add(this.BO_Suffix_Label);
            this.Controls.Add(this.BO_FileInfo_Label);
            this.Controls.Add(this.BO_Language_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Boot_options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Boot options";
            this.Load += new System.EventHandler(this.Boot_options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
