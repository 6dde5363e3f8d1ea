using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PUAD_GUI.Tests
{
    public class RunTests
    {
        /// <summary>
        /// A PUP in its big-endian format: header, one 0x20-byte entry per file, then the data.
        /// </summary>
        static void MakePup(string pup, string magic, params KeyValuePair<ulong, byte[]>[] files)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(pup)))
            {
                // BitConverter gives little-endian bytes on usual hosts; reversing them writes
                // big-endian, which the reader undoes by reversing again.
                System.Action<ulong> u64 = value => writer.Write(System.BitConverter.GetBytes(value).Reverse().ToArray());
                // Data starts after the 0x30-byte header and one 0x20-byte entry per file; for
                // three files that is 0x30 + 0x60 = 0x90.
                ulong offset = 0x30 + 0x20 * (ulong)files.Length;
                writer.Write(Encoding.ASCII.GetBytes(magic));
                // Header fields in read order: package version, image version, file count, header
                // length, data length.
                foreach (ulong value in new ulong[] { 1, 1, (ulong)files.Length, offset, (ulong)files.Sum(file => file.Value.Length) })
                    u64(value);
                foreach (KeyValuePair<ulong, byte[]> file in files)
                {
                    // Each entry is id, offset, length and a zero, four u64s = 0x20 bytes,
                    // matching the reader's seek to 0x30 + i * 0x20.
                    foreach (ulong value in new ulong[] { file.Key, offset, (ulong)file.Value.Length, 0 })
                        u64(value);
                    // Offsets add up in entry order, so the data loop below must write the files
                    // in that same order.
                    offset += (ulong)file.Value.Length;
                }
                foreach (KeyValuePair<ulong, byte[]> file in files)
                    writer.Write(file.Value);
            }
        }

        // Makes folder with the named files, each holding its own name.
        static string Files(string folder, params string[] names)
        {
            foreach (string name in names)
            {
                // Names may hold slashes, such as vsh/module/x.sprx, so their subfolders are made
                // first.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, name)));
                File.WriteAllText(Path.Combine(folder, name), name);
            }
            return folder;
        }

        static byte[] Tar(string folder)
        {
            // -C with "." keeps paths inside the archive relative to folder; the archive is
            // written beside folder as folder.tar.
            Run("tar", string.Format("-cf \"{0}.tar\" -C \"{0}\" .", folder));
            return File.ReadAllBytes(folder + ".tar");
        }

        static KeyValuePair<ulong, byte[]> Entry(ulong id, byte[] data)
        {
            return new KeyValuePair<ulong, byte[]>(id, data);
        }

        /// <summary>
        /// A PUP with ps3swu.self, spkg_hdr.tar and an update_files.tar holding a dev_flash package
        /// (a .sprx and an .rco) and CORE_OS_PACKAGE.pkg (a .spp).
        /// </summary>
        static string MakeFirmware(string home)
        {
            string work = Path.Combine(home, "work");
            string update_files = Path.Combine(work, "update_files");
            Directory.CreateDirectory(update_files);
            File.WriteAllBytes(Path.Combine(update_files, "dev_flash_000.tar.aa.2026_12_13"),
                Tar(Files(Path.Combine(work, "flash"), "vsh/module/game_ext_plugin.sprx", "vsh/resource/explore_plugin_full.rco")));
            File.WriteAllBytes(Path.Combine(update_files, "CORE_OS_PACKAGE.pkg"), Tar(Files(Path.Combine(work, "core_os"), "default.spp")));
            string pup = Path.Combine(home, "PS3UPDAT.PUP");
            // This magic is the one the reader accepts; the failing-step test writes another to
            // break the first step.
            MakePup(pup, "SCEUF\0\0\0", Entry(0x200, Encoding.ASCII.GetBytes("ps3swu")), Entry(0x300, Tar(update_files)),
                Entry(0x501, Tar(Files(Path.Combine(work, "spkg_hdr"), "spkg_hdr_1"))));
            return pup;
        }

        static void Tick(Main_Menu menu, params string[] boxes)
        {
            foreach (string box in boxes)
                Gui.Find<CheckBox>(menu, box).Checked = true;
        }

        static void WaitForResult(Main_Menu menu, List<string> seen)
        {
            // Waits for a message box and for Start to be enabled again, so the asserts don't run
            // before the run has finished.
            Gui.Wait(() => seen.Count > 0 && Gui.Find<Button>(menu, "Start_Button").Enabled);
        }

        [Fact]
        public void Run_unpacks_the_PUP_and_decrypts_the_ticked_parts()
        {
            string home = Gui.Home();
            string pup = MakeFirmware(home);
            string out_dir = Path.Combine(home, "PS3UPDAT_PUAD");
            // listed keeps the tree's top-level node texts in the order shown.
            List<string> seen = new List<string>(), listed = new List<string>();
            using (Main_Menu menu = new Main_Menu())
            using (Gui.MessageBoxes(seen))
            using (Gui.Answer("File_selector", selector =>
            {
                File_selector file_selector = (File_selector)selector;
                foreach (TreeNode node in file_selector.FileTree.Nodes)
                {
                    listed.Add(node.Text);
                    node.Checked = true;
                }
                file_selector.TreeAccept_Button.PerformClick();
            }))
            {
                menu.Show();
                Tick(menu, "Other_PS3SWU_CheckBox", "Other_SPKG_CheckBox", "Flash_SELF_CheckBox", "Flash_RCO_CheckBox", "CoreOS_SPP_CheckBox");
                Gui.Start(menu, pup);
                WaitForResult(menu, seen);

                Assert.Equal(new[] { "Done!" }, seen);
                // The dev_flash files come before CORE_OS's, each listed once by its path inside
                // its archive.
                Assert.Equal(new[] { "vsh/module/game_ext_plugin.sprx", "vsh/resource/explore_plugin_full.rco", "default.spp" }, listed);
                // Top-level outputs go straight into the folder named after the PUP plus _PUAD,
                // with .self becoming .elf.
                Assert.Equal("ps3swu", File.ReadAllText(Path.Combine(out_dir, "ps3swu.elf")));
                Assert.True(File.Exists(Path.Combine(out_dir, "spkg_hdr", "spkg_hdr_1")));
                Assert.Equal("vsh/module/game_ext_plugin.sprx", File.ReadAllText(Path.Combine(out_dir, "dev_flash", "vsh", "module", "game_ext_plugin.elf")));
                Assert.Contains("explore_plugin_full.rco", File.ReadAllText(Path.Combine(out_dir, "dev_flash", "vsh", "resource", "explore_plugin_full.xml")));
                Assert.True(Directory.Exists(Path.Combine(out_dir, "dev_flash", "vsh", "resource", "explore_plugin_full")));
                Assert.Equal("default.spp", File.ReadAllText(Path.Combine(out_dir, "CORE_OS", "default.spp.dec")));

                string log = Gui.Find<TextBox>(menu, "Log_TextBox").Text;
                Assert.Contains("File: PS3UPDAT.PUP", log);
                Assert.Contains("MD5: ", log);
                foreach (string line in new[] { "Extracting PS3UPDAT.PUP", "Extracting update_files.tar", "Extracting spkg_hdr.tar", "Decrypting ps3swu.self",
                    "Extracting dev_flash_000.tar.aa.2026_12_13", "Extracting CORE_OS_PACKAGE.pkg", "Decrypting game_ext_plugin.sprx", "Dumping explore_plugin_full.rco", "Decrypting default.spp" })
                    Assert.Contains(line + "... OK\r\n", log + "\r\n");
                Assert.DoesNotContain("ERROR", log);
            }
        }

        [Fact]
        public void A_failing_step_ends_the_run_with_ERROR()
        {
            string home = Gui.Home();
            string pup = Path.Combine(home, "BROKEN.PUP");
            MakePup(pup, "NOTAPUP\0", Entry(0x200, Encoding.ASCII.GetBytes("ps3swu")));
            List<string> seen = new List<string>();
            using (Main_Menu menu = new Main_Menu())
            using (Gui.MessageBoxes(seen))
            {
                menu.Show();
                Tick(menu, "Other_PS3SWU_CheckBox");
                Gui.Start(menu, pup);
                WaitForResult(menu, seen);

                Assert.Equal(new[] { "An error occurred, see the log." }, seen);
                string log = Gui.Find<TextBox>(menu, "Log_TextBox").Text;
                // The run stops at the first failing step; nothing is logged after its ERROR.
                Assert.EndsWith("Extracting BROKEN.PUP... ERROR", log);
                Assert.False(File.Exists(Path.Combine(home, "BROKEN_PUAD", "ps3swu.elf")));
                // A failed run clears the ticked boxes.
                Assert.False(Gui.Find<CheckBox>(menu, "Other_PS3SWU_CheckBox").Checked);
            }
        }

        [Fact]
        public void Repack_encrypts_back_what_a_repack_mode_run_decrypted()
        {
            string home = Gui.Home();
            string pup = MakeFirmware(home);
            string out_dir = Path.Combine(home, "PS3UPDAT_PUAD");
            List<string> seen = new List<string>();
            using (Main_Menu menu = new Main_Menu())
            using (Gui.MessageBoxes(seen))
            using (Gui.Answer("File_selector", selector =>
            {
                foreach (TreeNode node in ((File_selector)selector).FileTree.Nodes)
                    node.Checked = true;
                ((File_selector)selector).TreeAccept_Button.PerformClick();
            }))
            {
                menu.Show();
                Gui.Find<RadioButton>(menu, "Repack_Radio").Checked = true;
                Tick(menu, "Flash_SELF_CheckBox", "Flash_RCO_CheckBox");
                Gui.Start(menu, pup);
                Button repack = Gui.Find<Button>(menu, "Repack_Button");
                // In Repack mode the run pauses by showing Repack_Button instead of a message box.
                Gui.Wait(() => repack.Visible);
                Assert.False(repack.InvokeRequired, "Repack's window must belong to the window's thread to take clicks");
                // No message yet: the run is waiting for the repack.
                Assert.Empty(seen);
                Assert.False(Gui.Find<Button>(menu, "Start_Button").Visible);

                // The user edits the decrypted files, then repacks.
                File.WriteAllText(Path.Combine(out_dir, "dev_flash", "vsh", "module", "game_ext_plugin.elf"), "edited");
                repack.PerformClick();
                WaitForResult(menu, seen);

                Assert.Equal(new[] { "Done!" }, seen);
                // Repack output is flat under repack, .elf turns back into .sprx, and the edited
                // text shows the edited file was used.
                Assert.Equal("edited", File.ReadAllText(Path.Combine(out_dir, "repack", "game_ext_plugin.sprx")));
                Assert.Contains("explore_plugin_full.rco", File.ReadAllText(Path.Combine(out_dir, "repack", "explore_plugin_full.rco")));
                string log = Gui.Find<TextBox>(menu, "Log_TextBox").Text;
                // Encryption is logged before RCO compiling, and nothing comes after.
                Assert.EndsWith("Encrypting game_ext_plugin.sprx... OK\r\nCompiling explore_plugin_full.rco... OK", log);
                Assert.False(repack.Visible);
                Assert.True(Gui.Find<Button>(menu, "Start_Button").Visible);
            }
        }

        static int Run(string program, string arguments)
        {
            // Output is redirected so pgrep's matches don't print; only the exit code is used.
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            process.WaitForExit();
            return process.ExitCode;
        }

        [Fact]
        public void Cancel_kills_the_running_tool_and_ends_the_run()
        {
            string home = Gui.Home();
            string pup = MakeFirmware(home);
            // puad_tool blocks writing update_files.tar into a pipe that nobody reads.
            Directory.CreateDirectory(Path.Combine(home, "PS3UPDAT_PUAD"));
            // Needs mkfifo and pgrep, so this test runs only where they exist.
            Run("mkfifo", Path.Combine(home, "PS3UPDAT_PUAD", "update_files.tar"));
            List<string> seen = new List<string>();
            using (Main_Menu menu = new Main_Menu())
            using (Gui.MessageBoxes(seen))
            {
                menu.Show();
                Tick(menu, "Other_TAR_CheckBox");
                Gui.Start(menu, pup);
                // pgrep -f matches full command lines, so any process given a path under home
                // counts; exit code 0 means one was found.
                Gui.Wait(() => Run("pgrep", "-f " + home) == 0);
                Gui.Find<Button>(menu, "Cancel_Button").PerformClick();
                WaitForResult(menu, seen);

                Assert.Equal(new[] { "Cancelled by the user." }, seen);
                // A cancelled step gets neither OK nor ERROR after its "...".
                Assert.EndsWith("Extracting PS3UPDAT.PUP...", Gui.Find<TextBox>(menu, "Log_TextBox").Text);
                // pgrep exit code 1 means no match: the tool was killed, not left blocked on the
                // pipe.
                Assert.Equal(1, Run("pgrep", "-f " + home));
                Assert.False(Gui.Find<Button>(menu, "Cancel_Button").Enabled);
            }
        }

        [Fact]
        public void File_selector_warns_and_stays_open_when_nothing_is_ticked()
        {
            Gui.Home();
            List<string> seen = new List<string>();
            using (Gui.MessageBoxes(seen))
            using (File_selector selector = new File_selector(new Main_Menu()) { SelectFile = "Select at least one file." })
            {
                selector.FileTree.Nodes.Add("a.sprx");
                selector.Show();
                selector.TreeAccept_Button.PerformClick();

                Assert.Equal(new[] { "Select at least one file." }, seen);
                // Accepting with nothing ticked shows the warning but keeps the selector open.
                Assert.True(selector.Visible);
            }
        }
    }
}
