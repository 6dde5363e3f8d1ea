using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PUAD_GUI.Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Boxes that each of SPKG, Dev_flash, CoreOS and UPL disables while it is ticked.
        /// </summary>
        static readonly string[] locked_by_parts = { "Other_PUP_CheckBox", "Other_FULL_CheckBox", "Other_TAR_CheckBox" };

        /// <summary>
        /// Each box name is the assertion message, so a failure names the box.
        /// </summary>
        static void AssertEnabled(Main_Menu menu, bool enabled, params string[] boxes)
        {
            foreach (string box in boxes)
                Assert.True(Gui.Find<CheckBox>(menu, box).Enabled == enabled, box);
        }

        static void Set(Main_Menu menu, string box, bool ticked)
        {
            Gui.Find<CheckBox>(menu, box).Checked = ticked;
        }

        [Fact]
        public void Parts_lock_and_free_the_boxes_they_exclude()
        {
            Gui.Home();
            using (Main_Menu menu = new Main_Menu())
            {
                menu.Show();
                CheckBox[] all = menu.Controls.OfType<CheckBox>().ToArray();
                // Guards the count, so the checked and enabled lists below cover every box on the
                // form.
                Assert.Equal(13, all.Length);

                // PUP is exclusive: every other box is unticked and locked until it is unticked.
                Set(menu, "Flash_SELF_CheckBox", true);
                // SELF is ticked first so the test can show that ticking PUP unticks it.
                Set(menu, "Other_PUP_CheckBox", true);
                Assert.Equal(new[] { "Other_PUP_CheckBox" }, all.Where(box => box.Checked).Select(box => box.Name));
                Assert.Equal(new[] { "Other_PUP_CheckBox" }, all.Where(box => box.Enabled).Select(box => box.Name));
                Set(menu, "Other_PUP_CheckBox", false);
                Assert.All(all, box => Assert.True(box.Enabled && !box.Checked));

                Set(menu, "Other_SPKG_CheckBox", true);
                AssertEnabled(menu, false, locked_by_parts);

                // Dev_flash keeps them locked while it stays ticked, and frees them last.
                Set(menu, "Dev_flash_CheckBox", true);
                Set(menu, "Other_SPKG_CheckBox", false);
                AssertEnabled(menu, false, locked_by_parts);
                Set(menu, "Dev_flash_CheckBox", false);
                AssertEnabled(menu, true, locked_by_parts);

                Set(menu, "CoreOS_CheckBox", true);
                AssertEnabled(menu, false, locked_by_parts);
                // UPL is ticked before CoreOS is cleared, so the lock must hold while any locking
                // box stays ticked.
                Set(menu, "Other_UPL_CheckBox", true);
                Set(menu, "CoreOS_CheckBox", false);
                AssertEnabled(menu, false, locked_by_parts);
                Set(menu, "Other_UPL_CheckBox", false);
                AssertEnabled(menu, true, locked_by_parts);
            }
        }

        [Fact]
        public void FULL_is_refused_in_repack_mode()
        {
            Gui.Home();
            // Collects the text of every message box raised while the scope is open.
            List<string> seen = new List<string>();
            using (Main_Menu menu = new Main_Menu())
            using (Gui.MessageBoxes(seen))
            {
                menu.Show();
                Gui.Find<RadioButton>(menu, "Repack_Radio").Checked = true;
                CheckBox full = Gui.Find<CheckBox>(menu, "Other_FULL_CheckBox");
                full.Checked = true;

                Assert.Equal(new[] { "This option is not enabled yet" }, seen);
                Assert.False(full.Checked);
                // The refused FULL tick must leave no lock behind.
                Assert.True(Gui.Find<CheckBox>(menu, "Other_PUP_CheckBox").Enabled);
            }
        }
    }
}
