using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Ookii.Dialogs;



namespace PUAD_GUI
{
    public partial class Main_Menu : Form
    {
        // Init vars
        public static string full_version = "PUAD GUI v1.0";
        public static string home_dir = Directory.GetCurrentDirectory();
        public static CultureInfo cul;
        public ResourceManager res_man = new ResourceManager("PUAD_GUI.Languages.Res", typeof(Main_Menu).Assembly);

        // Return codes of the tool helpers; show_message takes the same two values.
        public const int OK = 0, ERROR = 1;

        private Process process = new Process();
        private bool process_alive;
        private bool thread_alive;
        private Thread main_thread;
        private string full_file_path = "";
        private string folder_fullpath = "";
        private int check_selected_file;
        private string[] boot_lines;
        // What this run decrypted and Repack encrypts back: each SELF/SPRX and each RCO.
        private List<string> repack_selfs = new List<string>();
        private List<string> repack_rcos = new List<string>();
        private Bitmap unchecked_png;
        private Bitmap checked_png;
        private SoundPlayer music_player = new SoundPlayer(Properties.Resources.background_music);

        // Kept light: Boot_options builds a throw-away Main_Menu, so bin\boot.ini is read on Load.
        public Main_Menu()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
        }

        private void Main_Menu_Load(object sender, EventArgs e)
        {
            // Repack is first shown from main_thread (prepare_repack). Its window is made here, so
            // that it belongs to this thread and paints and takes clicks once shown.
            IntPtr repack_handle = Repack_Button.Handle;
            boot_process();
        }

        /// <summary>
        /// Reads bin\boot.ini, recreated from the bundled default when missing, shows every
        /// caption in the language it names and starts or stops the music.
        /// </summary>
        public void boot_process()
        {
            string boot_file = Path.Combine(home_dir, "bin", "boot.ini");
            if (!File.Exists(boot_file))
                File.WriteAllText(boot_file, Properties.Resources.boot);

            boot_lines = File.ReadAllLines(boot_file);
            cul = new CultureInfo(boot_option("lang=es") ? "es" : "en");

            this.Text = full_version;
            Start_Button.Text = res_man.GetString("start_text", cul);
            Cancel_Button.Text = res_man.GetString("cancel_text", cul);
            Repack_Button.Text = res_man.GetString("repack_text", cul);
            Decrypt_Radio.Text = res_man.GetString("decrypt_text", cul);
            Repack_Radio.Text = res_man.GetString("repack_text", cul);
            BootOptions_Button.Text = res_man.GetString("boot_options_text", cul);

            if (boot_option("music=1"))
                music_player.PlayLooping();
            else
                music_player.Stop();
        }

        // True when bin\boot.ini holds this exact line, as Boot_options reads it.
        private bool boot_option(string line)
        {
            return Array.IndexOf(boot_lines, line) >= 0;
        }

        // The dialog saves bin\boot.ini; reading it again applies the new settings at once.
        private void BootOptions_Button_Click(object sender, EventArgs e)
        {
            using (Boot_options boot_options = new Boot_options(this))
                boot_options.ShowDialog();
            boot_process();
        }

        /// <summary>
        /// The log box. main_thread writes to it through the tool helpers; under Mono a TextBox
        /// scrolled from another thread can deadlock with the window's own painting, so each
        /// write is handed to the thread that owns the box.
        /// </summary>
        public class LogTextBox : TextBox
        {
            public new void AppendText(string text)
            {
                if (InvokeRequired)
                    Invoke(new Action<string>(base.AppendText), text);
                else
                    base.AppendText(text);
            }
        }

        // Progress and tool parameters go to the console, not to the log box.
        public void debug_message(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Back to idle: every part unticked, Start shown, Cancel shown but disabled, Repack
        /// hidden and both modes free again.
        /// </summary>
        public void reset_form()
        {
            CheckBox[] part_boxes = { Other_PUP_CheckBox, Other_FULL_CheckBox, Other_TAR_CheckBox, Other_UPL_CheckBox, Other_PS3SWU_CheckBox, Other_SPKG_CheckBox,
                Dev_flash_CheckBox, Flash_SELF_CheckBox, Flash_RCO_CheckBox, Flash_DAT_CheckBox, CoreOS_CheckBox, CoreOS_SELF_CheckBox, CoreOS_SPP_CheckBox };
            foreach (CheckBox part_box in part_boxes)
                part_box.Checked = false;

            Repack_Button.Visible = false;
            Start_Button.Visible = true;
            Start_Button.Enabled = true;
            Cancel_Button.Visible = true;
            Cancel_Button.Enabled = false;
            Decrypt_Radio.Enabled = true;
            Repack_Radio.Enabled = true;
        }

        // ---------------------------------------------------------------------- //

        private void Other_PUP_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            // Fresh bitmaps are built on every change and stored in the shared unchecked_png and
            // checked_png fields, so those fields always hold whichever box's icons were loaded
            // last.
            unchecked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.pup_unchecked); 
            checked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.pup_checked); 

            // WinForms raises CheckedChanged only when the value actually changes. Each Checked =
            // false below therefore runs that box's own handler only if the box was ticked, which
            // can cascade into further handlers.
            if (Other_PUP_CheckBox.Checked)
            { 
                // Ticking the PUP box makes it exclusive: every other part is cleared and locked
                // until it is unticked again.
                Other_PUP_CheckBox.Image = checked_png; 
                Dev_flash_CheckBox.Checked = false;
                Dev_flash_CheckBox.Enabled = false;
                CoreOS_SELF_CheckBox.Checked = false;
                CoreOS_SELF_CheckBox.Enabled = false;
                Flash_RCO_CheckBox.Checked = false;
                Flash_RCO_CheckBox.Enabled = false;
                Flash_DAT_CheckBox.Checked = false;
                Flash_DAT_CheckBox.Enabled = false;
                CoreOS_CheckBox.Checked = false;
                CoreOS_CheckBox.Enabled = false;
                Flash_SELF_CheckBox.Checked = false;
                Flash_SELF_CheckBox.Enabled = false;
                CoreOS_SPP_CheckBox.Checked = false;
                CoreOS_SPP_CheckBox.Enabled = false;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = false;
                Other_UPL_CheckBox.Checked = false;
                Other_UPL_CheckBox.Enabled = false;
                Other_PS3SWU_CheckBox.Checked = false;
                Other_PS3SWU_CheckBox.Enabled = false;
                Other_TAR_CheckBox.Checked = false;
                Other_TAR_CheckBox.Enabled = false;
                Other_SPKG_CheckBox.Checked = false;
                Other_SPKG_CheckBox.Enabled = false; 
            }
            else if (Other_PUP_CheckBox.Checked == false)
            {
                // Unticking clears every other box as well as re-enabling it, so the form returns
                // to a blank selection rather than restoring what was ticked before.
                Other_PUP_CheckBox.Image = unchecked_png; 
                Dev_flash_CheckBox.Checked = false;
                Dev_flash_CheckBox.Enabled = true;
                CoreOS_SELF_CheckBox.Checked = false;
                CoreOS_SELF_CheckBox.Enabled = true;
                Flash_RCO_CheckBox.Checked = false;
                Flash_RCO_CheckBox.Enabled = true;
                Flash_DAT_CheckBox.Checked = false;
                Flash_DAT_CheckBox.Enabled = true;
                CoreOS_CheckBox.Checked = false;
                CoreOS_CheckBox.Enabled = true;
                Flash_SELF_CheckBox.Checked = false;
                Flash_SELF_CheckBox.Enabled = true;
                CoreOS_SPP_CheckBox.Checked = false;
                CoreOS_SPP_CheckBox.Enabled = true;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = true;
                Other_UPL_CheckBox.Checked = false;
                Other_UPL_CheckBox.Enabled = true;
                Other_PS3SWU_CheckBox.Checked = false;
                Other_PS3SWU_CheckBox.Enabled = true;
                Other_TAR_CheckBox.Checked = false;
                Other_TAR_CheckBox.Enabled = true;
                Other_SPKG_CheckBox.Checked = false;
                Other_SPKG_CheckBox.Enabled = true; 
            }
        }
        /// <summary>
        /// SPKG, UPL and PS3SWU can be combined with each other, but any of them locks out PUP,
        /// FULL and TAR.
        /// </summary>
        private void Other_SPKG_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            unchecked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.spkg_unchecked); 
            checked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.spkg_checked); 

            if (Other_SPKG_CheckBox.Checked == false)
            {
                Other_SPKG_CheckBox.Image = unchecked_png; 
                // These two assignments have an effect only if PUP or TAR were ticked. While SPKG
                // was ticked both were disabled, so normally neither is.
                Other_PUP_CheckBox.Checked = false; 
                Other_TAR_CheckBox.Checked = false;
                // PUP, FULL and TAR are re-enabled only when no other box that locks them is still
                // ticked. For example, with UPL still ticked, unticking SPKG leaves all three
                // disabled.
                if (Other_UPL_CheckBox.Checked == false && Other_PS3SWU_CheckBox.Checked == false && Dev_flash_CheckBox.Checked == false && CoreOS_CheckBox.Checked == false)
                {
                    Other_PUP_CheckBox.Enabled = true;
                    Other_PUP_CheckBox.Checked = false;
                    Other_FULL_CheckBox.Enabled = true;
                    Other_FULL_CheckBox.Checked = false;
                    Other_TAR_CheckBox.Enabled = true;
                    Other_TAR_CheckBox.Checked = false;
                }
            }
            else if (Other_SPKG_CheckBox.Checked == true)
            {
                Other_SPKG_CheckBox.Image = checked_png; 
                Other_PUP_CheckBox.Checked = false;
                Other_PUP_CheckBox.Enabled = false;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = false;
                Other_TAR_CheckBox.Checked = false;
                Other_TAR_CheckBox.Enabled = false; 
            }
        }
        private void Other_FULL_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            // In repack mode a full-firmware selection is refused. Setting Checked back to false
            // re-enters this handler with Checked false, which takes the else branch, restores the
            // unchecked icon and re-enables every other box.
            if (Repack_Radio.Checked && Other_FULL_CheckBox.Checked) // Full firmware repack currently not supported, so just in case...
            {
                Other_FULL_CheckBox.Checked = false; // this disables the option if selected
                MessageBox.Show("This option is not enabled yet", full_version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Drawing.Bitmap unchecked_full_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.full_unchecked);
                System.Drawing.Bitmap checked_full_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.full_checked);

                if (Other_FULL_CheckBox.Checked == false)
                {
                    Other_FULL_CheckBox.Image = unchecked_full_png;
                }
                else if (Other_FULL_CheckBox.Checked == true)
                {
                    Other_FULL_CheckBox.Image = checked_full_png;
                }

                // Like PUP, a full-firmware selection is exclusive. Unticking it clears and
                // re-enables every box.
                if (Other_FULL_CheckBox.Checked == true)
                {
                    Dev_flash_CheckBox.Checked = false;
                    Dev_flash_CheckBox.Enabled = false;
                    CoreOS_SELF_CheckBox.Checked = false;
                    CoreOS_SELF_CheckBox.Enabled = false;
                    Flash_RCO_CheckBox.Checked = false;
                    Flash_RCO_CheckBox.Enabled = false;
                    Flash_DAT_CheckBox.Checked = false;
                    Flash_DAT_CheckBox.Enabled = false;
                    CoreOS_CheckBox.Checked = false;
                    CoreOS_CheckBox.Enabled = false;
                    Other_PUP_CheckBox.Checked = false;
                    Other_PUP_CheckBox.Enabled = false;
                    Flash_SELF_CheckBox.Checked = false;
                    Flash_SELF_CheckBox.Enabled = false;
                    CoreOS_SPP_CheckBox.Checked = false;
                    CoreOS_SPP_CheckBox.Enabled = false;
                    Other_UPL_CheckBox.Checked = false;
                    Other_UPL_CheckBox.Enabled = false;
                    Other_PS3SWU_CheckBox.Checked = false;
                    Other_PS3SWU_CheckBox.Enabled = false;
                    Other_TAR_CheckBox.Checked = false;
                    Other_TAR_CheckBox.Enabled = false;
                    Other_SPKG_CheckBox.Checked = false;
                    Other_SPKG_CheckBox.Enabled = false;
                }
                else if (Other_FULL_CheckBox.Checked == false)
                {
                    Dev_flash_CheckBox.Checked = false;
                    Dev_flash_CheckBox.Enabled = true;
                    CoreOS_SELF_CheckBox.Checked = false;
                    CoreOS_SELF_CheckBox.Enabled = true;
                    Flash_RCO_CheckBox.Checked = false;
                    Flash_RCO_CheckBox.Enabled = true;
                    Flash_DAT_CheckBox.Checked = false;
                    Flash_DAT_CheckBox.Enabled = true;
                    CoreOS_CheckBox.Checked = false;
                    CoreOS_CheckBox.Enabled = true;
                    Other_PUP_CheckBox.Checked = false;
                    Other_PUP_CheckBox.Enabled = true;
                    Flash_SELF_CheckBox.Checked = false;
                    Flash_SELF_CheckBox.Enabled = true;
                    CoreOS_SPP_CheckBox.Checked = false;
                    CoreOS_SPP_CheckBox.Enabled = true;
                    Other_UPL_CheckBox.Checked = false;
                    Other_UPL_CheckBox.Enabled = true;
                    Other_PS3SWU_CheckBox.Checked = false;
                    Other_PS3SWU_CheckBox.Enabled = true;
                    Other_TAR_CheckBox.Checked = false;
                    Other_TAR_CheckBox.Enabled = true;
                    Other_SPKG_CheckBox.Checked = false;
                    Other_SPKG_CheckBox.Enabled = true;        
                }
            }
        }
        private void Other_UPL_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            unchecked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.upl_unchecked);
            checked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.upl_checked);

            if (Other_UPL_CheckBox.Checked == false)
            {
                Other_UPL_CheckBox.Image = unchecked_png; 
                Other_PUP_CheckBox.Checked = false; 
                Other_TAR_CheckBox.Checked = false; 
                // The own-box test is always true inside this branch; the rule is that none of the
                // other locking boxes may remain ticked.
                if (Other_UPL_CheckBox.Checked == false && Other_PS3SWU_CheckBox.Checked == false && Dev_flash_CheckBox.Checked == false && CoreOS_CheckBox.Checked == false && Other_SPKG_CheckBox.Checked == false)
                {
                    Other_PUP_CheckBox.Enabled = true;
                    Other_PUP_CheckBox.Checked = false;
                    Other_FULL_CheckBox.Enabled = true;
                    Other_FULL_CheckBox.Checked = false;
                    Other_TAR_CheckBox.Enabled = true;
                    Other_TAR_CheckBox.Checked = false;
                }
            }
            else if (Other_UPL_CheckBox.Checked == true)
            {
                Other_UPL_CheckBox.Image = checked_png; 
                Other_PUP_CheckBox.Checked = false;
                Other_PUP_CheckBox.Enabled = false;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = false;
                Other_TAR_CheckBox.Checked = false;
                Other_TAR_CheckBox.Enabled = false;
            }
        }
        private void Other_PS3SWU_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            unchecked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.ps3swu_unchecked);
            checked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.ps3swu_checked);

            if (Other_PS3SWU_CheckBox.Checked == false)
            {
                Other_PS3SWU_CheckBox.Image = unchecked_png; 
                Other_PUP_CheckBox.Checked = false; 
                Other_TAR_CheckBox.Checked = false; 
                if (Other_UPL_CheckBox.Checked == false && Other_PS3SWU_CheckBox.Checked == false && Dev_flash_CheckBox.Checked == false && CoreOS_CheckBox.Checked == false && Other_SPKG_CheckBox.Checked == false)
                {
                    Other_PUP_CheckBox.Enabled = true;
                    Other_PUP_CheckBox.Checked = false;
                    Other_FULL_CheckBox.Enabled = true;
                    Other_FULL_CheckBox.Checked = false;
                    Other_TAR_CheckBox.Enabled = true;
                    Other_TAR_CheckBox.Checked = false;
                }
            }
            else if (Other_PS3SWU_CheckBox.Checked == true)
            {
                Other_PS3SWU_CheckBox.Image = checked_png; 
                Other_PUP_CheckBox.Checked = false;
                Other_PUP_CheckBox.Enabled = false;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = false;
                Other_TAR_CheckBox.Checked = false;
                Other_TAR_CheckBox.Enabled = false;
            }
        }
        private void Dev_flash_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            lock_pup_full_tar();
        }
        private void CoreOS_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            lock_pup_full_tar();
        }
        /// <summary>
        /// Dev_flash and CoreOS lock out PUP, FULL and TAR as SPKG, UPL and PS3SWU do: the three
        /// are unticked and disabled while any of those five is ticked, and enabled again once
        /// none is.
        /// </summary>
        private void lock_pup_full_tar()
        {
            bool locked = Other_UPL_CheckBox.Checked || Other_PS3SWU_CheckBox.Checked || Other_SPKG_CheckBox.Checked || Dev_flash_CheckBox.Checked || CoreOS_CheckBox.Checked;
            if (locked)
            {
                Other_PUP_CheckBox.Checked = false;
                Other_FULL_CheckBox.Checked = false;
                Other_TAR_CheckBox.Checked = false;
            }
            Other_PUP_CheckBox.Enabled = !locked;
            Other_FULL_CheckBox.Enabled = !locked;
            Other_TAR_CheckBox.Enabled = !locked;
        }
        /// <summary>
        /// TAR also locks out Flash_RCO, which the SPKG, UPL and PS3SWU handlers leave alone.
        /// </summary>
        private void Other_TAR_CheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            unchecked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.update_unchecked);
            checked_png = new System.Drawing.Bitmap(PUAD_GUI.Properties.Resources.update_checked);

            if (Other_TAR_CheckBox.Checked == true)
            {
                Other_TAR_CheckBox.Image = checked_png; 
                Dev_flash_CheckBox.Checked = false;
                Dev_flash_CheckBox.Enabled = false;
                CoreOS_SELF_CheckBox.Checked = false;
                CoreOS_SELF_CheckBox.Enabled = false;
                Flash_DAT_CheckBox.Checked = false;
                Flash_DAT_CheckBox.Enabled = false;
                Other_PUP_CheckBox.Checked = false;
                Other_PUP_CheckBox.Enabled = false;
                CoreOS_CheckBox.Checked = false;
                CoreOS_CheckBox.Enabled = false;
                Flash_SELF_CheckBox.Checked = false;
                Flash_SELF_CheckBox.Enabled = false;
                CoreOS_SPP_CheckBox.Checked = false;
                CoreOS_SPP_CheckBox.Enabled = false;
                Other_UPL_CheckBox.Checked = false;
                Other_UPL_CheckBox.Enabled = false;
                Other_PS3SWU_CheckBox.Checked = false;
                Other_PS3SWU_CheckBox.Enabled = false;
                Other_SPKG_CheckBox.Checked = false;
                Other_SPKG_CheckBox.Enabled = false;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = false;
                Flash_RCO_CheckBox.Checked = false;
                Flash_RCO_CheckBox.Enabled = false;
            }
            else if (Other_TAR_CheckBox.Checked == false)
            {
                Other_TAR_CheckBox.Image = unchecked_png; 
                Dev_flash_CheckBox.Checked = false;
                Dev_flash_CheckBox.Enabled = true;
                CoreOS_SELF_CheckBox.Checked = false;
                CoreOS_SELF_CheckBox.Enabled = true;
                Flash_DAT_CheckBox.Checked = false;
                Flash_DAT_CheckBox.Enabled = true;
                Other_PUP_CheckBox.Checked = false;
                Other_PUP_CheckBox.Enabled = true;
                CoreOS_CheckBox.Checked = false;
                CoreOS_CheckBox.Enabled = true;
                Flash_SELF_CheckBox.Checked = false;
                Flash_SELF_CheckBox.Enabled = true;
                CoreOS_SPP_CheckBox.Checked = false;
                CoreOS_SPP_CheckBox.Enabled = true;
                Other_UPL_CheckBox.Checked = false;
                Other_UPL_CheckBox.Enabled = true;
                Other_PS3SWU_CheckBox.Checked = false;
                Other_PS3SWU_CheckBox.Enabled = true;
                Other_SPKG_CheckBox.Checked = false;
                Other_SPKG_CheckBox.Enabled = true;
                Other_FULL_CheckBox.Checked = false;
                Other_FULL_CheckBox.Enabled = true;
                Flash_RCO_CheckBox.Checked = false;
                Flash_RCO_CheckBox.Enabled = true;
            }
        }
        // ---------------------------------------------------------------------- //
        // Run

        private void Start_Button_Click(object sender, EventArgs e)
        {
            VistaOpenFileDialog open_dialog = new VistaOpenFileDialog();
            open_dialog.Filter = "PUP files (*.PUP)|*.PUP";
            open_dialog.Title = full_version;
            if (open_dialog.ShowDialog() != DialogResult.OK)
                return;

            full_file_path = open_dialog.FileName;
            check_selected_file = 1;
            // The output folder sits beside the PUP.
            string pup_name = Path.GetFileNameWithoutExtension(full_file_path);
            folder_fullpath = Path.Combine(Path.GetDirectoryName(full_file_path), boot_option("suffix=1") ? pup_name + "_PUAD" : pup_name);

            if (boot_option("file_info=1"))
            {
                FileInfo pup_info = new FileInfo(full_file_path);
                Log_TextBox.AppendText(String.Format("\r\nFile: {0}\r\nSize: {1} bytes\r\nDate: {2}", pup_info.Name, pup_info.Length, pup_info.LastWriteTime));
            }
            if (boot_option("check=1"))
            {
                using (MD5 md5 = MD5.Create())
                using (FileStream pup_stream = File.OpenRead(full_file_path))
                    Log_TextBox.AppendText(String.Format("\r\nMD5: {0}", BitConverter.ToString(md5.ComputeHash(pup_stream)).Replace("-", "")));
            }
            if (boot_option("warning_popup=1"))
                MessageBox.Show(res_man.GetString("warning_popup_text", cul), full_version, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            Start_Button.Enabled = false;
            Decrypt_Radio.Enabled = false;
            Repack_Radio.Enabled = false;
            Cancel_Button.Enabled = true;
            thread_alive = true;
            main_thread = new Thread(new ThreadStart(decrypt_process));
            main_thread.Start();
        }

        /// <summary>
        /// The run itself, on main_thread. The PUP is always unpacked; each ticked part then adds
        /// its steps. FULL decrypts everything at once, so the single-part steps are skipped.
        /// </summary>
        private void decrypt_process()
        {
            string out_dir = folder_fullpath;
            string update_files = Path.Combine(out_dir, "update_files");
            string dev_flash = Path.Combine(out_dir, "dev_flash");
            string core_os = Path.Combine(out_dir, "CORE_OS");
            bool full = Other_FULL_CheckBox.Checked;
            bool flash = full || Dev_flash_CheckBox.Checked || Flash_SELF_CheckBox.Checked || Flash_RCO_CheckBox.Checked || Flash_DAT_CheckBox.Checked;
            bool coreos = full || CoreOS_CheckBox.Checked || CoreOS_SELF_CheckBox.Checked || CoreOS_SPP_CheckBox.Checked;
            repack_selfs.Clear();
            repack_rcos.Clear();

            step("Extracting " + Path.GetFileName(full_file_path), () => puad_process("pup", "extract", String.Format("\"{0}\" \"{1}\"", full_file_path, out_dir)));
            if (Other_TAR_CheckBox.Checked || Other_UPL_CheckBox.Checked || flash || coreos)
                extract_tar(update_files);
            if (Other_SPKG_CheckBox.Checked || full)
                extract_tar(Path.Combine(out_dir, "spkg_hdr"));
            if (Other_UPL_CheckBox.Checked || full)
                extract_pkg(Path.Combine(update_files, "UPL.xml.pkg"), Path.Combine(out_dir, "UPL"));
            if (Other_PS3SWU_CheckBox.Checked || full)
                decrypt_self(Path.Combine(out_dir, "ps3swu.self"));
            if (flash)
                foreach (string package in Directory.GetFiles(update_files, "dev_flash*"))
                    extract_pkg(package, dev_flash);
            if (coreos)
                extract_pkg(Path.Combine(update_files, "CORE_OS_PACKAGE.pkg"), core_os);

            if (full)
            {
                step("Decrypting every SELF/SPRX/SPP/DAT", () => puad_process("scetool", "decrypt", String.Format("\"{0}\"", out_dir)));
                foreach (string rco in find_files(dev_flash, ".rco"))
                    dump_rco(rco);
            }
            else
            {
                if (Flash_SELF_CheckBox.Checked)
                    foreach (string self in select_files(dev_flash, ".sprx", ".self"))
                        decrypt_self(self);
                if (Flash_RCO_CheckBox.Checked)
                    foreach (string rco in select_files(dev_flash, ".rco"))
                        dump_rco(rco);
                if (Flash_DAT_CheckBox.Checked)
                    foreach (string dat in select_files(dev_flash, ".dat"))
                        decrypt_data(dat);
                if (CoreOS_SELF_CheckBox.Checked)
                    foreach (string self in select_files(core_os, ".self"))
                        decrypt_self(self);
                if (CoreOS_SPP_CheckBox.Checked)
                    foreach (string spp in select_files(core_os, ".spp"))
                        decrypt_data(spp);
            }

            if (Repack_Radio.Checked)
                prepare_repack();
            else
                show_message(res_man.GetString("done_text", cul), OK);
        }

        /// <summary>
        /// Starts a log line and runs its helper, which ends the line with OK or ERROR. On ERROR
        /// show_message ends main_thread, so no later step runs.
        /// </summary>
        private void step(string log_text, Func<int> helper)
        {
            Log_TextBox.AppendText(String.Format("\r\n{0}...", log_text));
            if (helper() == ERROR)
                show_message(res_man.GetString("error_text", cul), ERROR);
        }

        // folder is both the tar's name without ".tar" and where it is unpacked.
        private void extract_tar(string folder)
        {
            Directory.CreateDirectory(folder);
            step(String.Format("Extracting {0}.tar", Path.GetFileName(folder)), () => tar_process("-xf", String.Format("\"{0}.tar\" -C \"{0}\"", folder)));
        }

        private void extract_pkg(string package, string folder)
        {
            step("Extracting " + Path.GetFileName(package), () => puad_process("pkg", "extract", String.Format("\"{0}\" \"{1}\"", package, folder)));
        }

        private void decrypt_self(string self)
        {
            step("Decrypting " + Path.GetFileName(self), () => sce_decrypt(self, Path.ChangeExtension(self, ".elf")));
            repack_selfs.Add(self);
        }

        private void decrypt_data(string data)
        {
            step("Decrypting " + Path.GetFileName(data), () => sce_decrypt(data, data + ".dec"));
        }

        // f.rco is dumped to f.xml, its resources into the folder f.
        private void dump_rco(string rco)
        {
            string dump = Path.ChangeExtension(rco, null);
            step("Dumping " + Path.GetFileName(rco), () => rco_process(String.Format("dump \"{0}\" \"{1}.xml\" --resdir \"{1}\"", rco, dump)));
            repack_rcos.Add(rco);
        }

        // Every file under folder with one of the extensions; none when the folder is missing.
        private static List<string> find_files(string folder, params string[] extensions)
        {
            List<string> found = new List<string>();
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    if (Array.IndexOf(extensions, Path.GetExtension(file).ToLower()) >= 0)
                        found.Add(file);
            found.Sort();
            return found;
        }

        /// <summary>
        /// Lets the user tick the files to process among those found, listed relative to folder.
        /// When none is found the selector is not shown and nothing is returned.
        /// </summary>
        private List<string> select_files(string folder, params string[] extensions)
        {
            List<string> picked = new List<string>();
            using (File_selector selector = new File_selector(this))
            {
                selector.SelectFile = res_man.GetString("select_file_text", cul);
                selector.TreeTitleText = res_man.GetString("tree_title_text", cul);
                selector.TreeAcceptText = res_man.GetString("tree_accept_text", cul);
                selector.TreeSelectAllText = res_man.GetString("tree_select_all_text", cul);
                selector.TreeDeselectAllText = res_man.GetString("tree_deselect_all_text", cul);
                foreach (string file in find_files(folder, extensions))
                    selector.FileTree.Nodes.Add(file, file.Substring(folder.Length + 1));
                if (selector.FileTree.Nodes.Count == 0)
                    return picked;

                selector.ShowDialog();
                foreach (TreeNode node in selector.FileTree.Nodes)
                    if (node.Checked)
                        picked.Add(node.Name);
            }
            return picked;
        }

        private void Repack_Button_Click(object sender, EventArgs e)
        {
            Repack_Button.Enabled = false;
            thread_alive = true;
            main_thread = new Thread(new ThreadStart(repack_process));
            main_thread.Start();
        }

        /// <summary>
        /// On main_thread: encrypts the edited files back into the repack folder, each SELF/SPRX
        /// from its .elf with the original as template, each RCO from its XML dump.
        /// </summary>
        private void repack_process()
        {
            string repack_dir = Path.Combine(folder_fullpath, "repack");
            Directory.CreateDirectory(repack_dir);
            foreach (string self in repack_selfs)
                step("Encrypting " + Path.GetFileName(self), () => sce_encrypt(self, Path.ChangeExtension(self, ".elf"), Path.Combine(repack_dir, Path.GetFileName(self))));
            foreach (string rco in repack_rcos)
                step("Compiling " + Path.GetFileName(rco), () => rco_process(String.Format("compile \"{0}.xml\" \"{1}\"", Path.ChangeExtension(rco, null), Path.Combine(repack_dir, Path.GetFileName(rco)))));
            show_message(res_man.GetString("done_text", cul), OK);
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // The run is stopped before its tool is killed, so no later step can start.
            if (thread_alive)
                main_thread.Abort();
            if (process_alive)
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                    // The tool ended on its own in the meantime.
                }
            }
            show_message(res_man.GetString("cancelled_text", cul), ERROR);
        }

        // ---------------------------------------------------------------------- //
        // Generic Process functions

        public int sce_encrypt(string template, string file_in, string file_out)
        {
            // scetool is started with the bin folder as the current directory, and the directory
            // is reset to home_dir before returning. Relative paths in the arguments therefore
            // resolve against bin, not home_dir.
            Directory.SetCurrentDirectory(String.Format("{0}\\bin", home_dir));
            int process_exit_code = OK;
            process_alive = true;
            // The single shared process object is reused for every tool. Each helper overwrites
            // FileName and Arguments, so only one tool can run at a time.
            process.StartInfo.FileName = String.Format("{0}\\bin\\scetool.exe", home_dir);
            // Paths are wrapped in double quotes so names with spaces reach the tool as one
            // argument. A path that itself contains a quote would break this.
            process.StartInfo.Arguments = "--template " + String.Format("\"{0}\" -0 SELF -1 TRUE -5 APP -e \"{1}\" \"{2}\"", template, file_in, file_out);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = true;
            debug_message(String.Format("Parameters sce_process: {0}", process.StartInfo.Arguments));
            process.Start();
            process.WaitForExit();

            // Any non-zero exit code is folded into ERROR, so callers can only tell success (OK)
            // from failure (ERROR). The real code appears only in the debug message.
            if (process.ExitCode != 0)
            {
                process_exit_code = ERROR;
                // " ERROR" and " OK" are appended without a newline, so they finish a log line the
                // caller has already started.
                Log_TextBox.AppendText(" ERROR");
            }

            debug_message(String.Format("sce_process exit_code: {0}", process.ExitCode));
            process_alive = false;

            if (process_exit_code != ERROR)
                Log_TextBox.AppendText(" OK");

            Directory.SetCurrentDirectory(home_dir);
            return process_exit_code;
        }

        /// <summary>
        /// Same flow as sce_encrypt, but with the -d switch and no template.
        /// </summary>
        public int sce_decrypt(string file_in, string file_out)
        {
            Directory.SetCurrentDirectory(String.Format("{0}\\bin", home_dir));
            int process_exit_code = OK;
            process_alive = true;
            process.StartInfo.FileName = String.Format("{0}\\bin\\scetool.exe", home_dir);
            process.StartInfo.Arguments = "-d " + String.Format("\"{0}\" \"{1}\"", file_in, file_out);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = true;
            debug_message(String.Format("Parameters sce_process: {0}", process.StartInfo.Arguments));
            process.Start();
            process.WaitForExit();

            if (process.ExitCode != 0)
            {
                process_exit_code = ERROR;
                Log_TextBox.AppendText(" ERROR");
            }

            debug_message(String.Format("sce_process exit_code: {0}", process.ExitCode));
            process_alive = false;

            if (process_exit_code != ERROR)
                Log_TextBox.AppendText(" OK");

            Directory.SetCurrentDirectory(home_dir);
            return process_exit_code;
        }

        /// <summary>
        /// Unlike the scetool helpers, this one leaves the current directory untouched. Relative
        /// paths in arguments resolve against whatever directory is current when it is called.
        /// </summary>
        public int tar_process(string mode, string arguments)

        {
            int process_exit_code = OK;
            process_alive = true;
            process.StartInfo.FileName = String.Format("{0}\\bin\\tar.exe", home_dir);
            process.StartInfo.Arguments = String.Format("{0} {1}", mode, arguments);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = true;
            debug_message(String.Format("Parameters tar_process: {0}", process.StartInfo.Arguments));
            process.Start();
            process.WaitForExit();

            if (process.ExitCode != 0)
            {
                process_exit_code = ERROR;
                Log_TextBox.AppendText(" ERROR");
            }

            debug_message(String.Format("tar_process exit_code: {0}", process.ExitCode));
            process_alive = false;

            if (process_exit_code != ERROR)
                Log_TextBox.AppendText(" OK");

            return process_exit_code;
        }

        /// <summary>
        /// mode and arguments are passed through unquoted, so callers must quote any paths
        /// themselves.
        /// </summary>
        public int rco_process(string arguments)
        {
            int process_exit_code = OK;
            process_alive = true;
            process.StartInfo.FileName = String.Format("{0}\\bin\\RCOMage\\RCOMage.exe", home_dir);
            process.StartInfo.Arguments = String.Format("{0}", arguments);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = true;
            debug_message(String.Format("Parameters rco_process: {0}", process.StartInfo.Arguments));
            process.Start();
            process.WaitForExit();

            if (process.ExitCode != 0)
            {
                process_exit_code = ERROR;
                Log_TextBox.AppendText(" ERROR");
            }

            debug_message(String.Format("rco_process exit_code: {0}", process.ExitCode));
            process_alive = false;

            if (process_exit_code != ERROR)
                Log_TextBox.AppendText(" OK");

            return process_exit_code;
        }

        /// <summary>
        /// Only the "scetool" mode switches to the bin folder, and this method never switches back.
        /// show_message resets the directory to home_dir.
        /// </summary>
        public int puad_process(string mode, string action, string arguments)
        {
            int process_exit_code = OK;
            process_alive = true;
            if (mode == "scetool")
            {
                Directory.SetCurrentDirectory(String.Format("{0}\\bin", home_dir));
            }
            process.StartInfo.FileName = String.Format("{0}\\bin\\puad_tool.exe", home_dir);
            process.StartInfo.Arguments = String.Format("{0} {1} {2}", mode, action, arguments);
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = true;
            debug_message(String.Format("Parameters puad_process: {0}", process.StartInfo.Arguments));
            process.Start();
            process.WaitForExit();
            // The exit code is logged before the status text here, while the other helpers log it
            // after.
            debug_message(String.Format("puad_process exit_code: {0}", process.ExitCode));

            if (process.ExitCode != 0)
            {
                process_exit_code = ERROR;
                Log_TextBox.AppendText(" ERROR");
            }

            process_alive = false;

            if (process_exit_code != ERROR)
                Log_TextBox.AppendText(" OK");

            return process_exit_code;
        }

        // ---------------------------------------------------------------------- //
        // GUI Functions

        public void prepare_repack()
        {
            // Switches the form into repack mode: only the Repack button stays visible and usable.
            process_alive = false;
            Repack_Button.BringToFront();
            Repack_Button.Visible = true;
            Repack_Button.Enabled = true;
            Start_Button.Visible = false;
            Cancel_Button.Visible = false;

            // If this runs on main_thread itself, Abort raises ThreadAbortException in the caller,
            // so nothing after this point runs. It therefore stays last.
            if (thread_alive)
                main_thread.Abort();
        }

        /// <summary>
        /// Shows the final result and resets the form. result is compared with OK and ERROR; any
        /// other value skips the message box but still performs the reset.
        /// </summary>
        public void show_message(string msg, int result)
        {
            // Cancel is disabled first, so the user cannot cancel during the modal message box.
            Cancel_Button.Enabled = false;
            
            if (result == OK)
                MessageBox.Show(msg, full_version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
            else if (result == ERROR)
                MessageBox.Show(msg, full_version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            // The selected paths and check_selected_file are cleared, so the next run must pick
            // its input again.
            thread_alive = false;
            full_file_path = "";
            folder_fullpath = "";
            reset_form();
            // Undoes the bin working directory that an unfinished scetool step may have left
            // behind.
            Directory.SetCurrentDirectory(home_dir);
            check_selected_file = 0;

            // Abort comes last. When show_message is called from main_thread it ends that thread,
            // and any later statements would be skipped.
            if (main_thread.IsAlive)
                main_thread.Abort();
        }
    }
}
