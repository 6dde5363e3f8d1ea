using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PUAD_GUI.Tests
{
    public class BootOptionsTests
    {
        /// <summary>
        /// Same order as the boot.ini lines the tests write (lang, music, file_info, check,
        /// warning_popup, suffix), so the array from Open lines up with them.
        /// </summary>
        static readonly string[] boxes = { "BO_Language_ComboBox", "BO_Music_ComboBox", "BO_FileInfo_ComboBox", "BO_Check_ComboBox", "BO_Warning_ComboBox", "BO_Suffix_ComboBox" };

        /// <summary>Opens Boot options from the main window; returns what its boxes showed.</summary>
        static string[] Open(Main_Menu menu, string button, params string[] changes)
        {
            string[] shown = null;
            using (Gui.Answer("Boot_options", form =>
            {
                // Still open after the button: the click threw. Closing it lets the test fail, not hang.
                if (shown != null)
                {
                    form.Close();
                    return;
                }
                // Read before any change is made, so this is what the window loaded from boot.ini,
                // not what the test typed.
                shown = boxes.Select(box => Gui.Find<ComboBox>(form, box).Text).ToArray();
                // changes are pairs of box name then new text; an odd count throws on the missing
                // last text.
                for (int i = 0; i < changes.Length; i += 2)
                    Gui.Find<ComboBox>(form, changes[i]).Text = changes[i + 1];
                Gui.Find<Button>(form, button).PerformClick();
            }))
                Gui.Find<Button>(menu, "BootOptions_Button").PerformClick();
            return shown;
        }

        [Fact]
        public void Shows_saves_and_applies_boot_ini()
        {
            // Values show as words: lang=en is English, 0 is Disabled, 1 is Enabled.
            string boot_file = Path.Combine(Gui.Home("lang=en", "music=0", "file_info=0", "check=1", "warning_popup=0", "suffix=1"), "bin", "boot.ini");
            using (Main_Menu menu = new Main_Menu())
            {
                menu.Show();
                Assert.Equal(new[] { "English", "Disabled", "Disabled", "Enabled", "Disabled", "Enabled" },
                    Open(menu, "BO_Save_Button", "BO_Language_ComboBox", "Spanish", "BO_FileInfo_ComboBox", "Enabled", "BO_Suffix_ComboBox", "Disabled"));

                string[] saved = { "lang=es", "music=0", "file_info=1", "check=1", "warning_popup=0", "suffix=0" };
                Assert.Equal(saved, File.ReadAllLines(boot_file));
                // Saving Spanish relabels the open main window at once, without reopening it.
                Assert.Equal("Iniciar", Gui.Find<Button>(menu, "Start_Button").Text);

                // Opened again it shows the saved values (now in Spanish), and Cancel writes nothing.
                Assert.Equal(new[] { "Español", "Desactivado", "Activado", "Activado", "Desactivado", "Desactivado" },
                    Open(menu, "BO_Cancel_Button", "BO_Language_ComboBox", "Inglés"));
                // The language was switched to Inglés before Cancel, yet the file is unchanged.
                Assert.Equal(saved, File.ReadAllLines(boot_file));
            }
        }

        [Fact]
        public void Save_keeps_the_other_settings_when_no_language_is_set()
        {
            string boot_file = Path.Combine(Gui.Home("music=0", "file_info=0", "check=1", "warning_popup=0", "suffix=1"), "bin", "boot.ini");
            using (Main_Menu menu = new Main_Menu())
            {
                menu.Show();
                // With no lang line the language box is empty, Save writes "lang=", and the
                // captions stay English.
                Assert.Equal("", Open(menu, "BO_Save_Button", "BO_FileInfo_ComboBox", "Enabled")[0]);
                Assert.Equal(new[] { "lang=", "music=0", "file_info=1", "check=1", "warning_popup=0", "suffix=1" }, File.ReadAllLines(boot_file));
                Assert.Equal("Start", Gui.Find<Button>(menu, "Start_Button").Text);
            }
        }
    }
}
