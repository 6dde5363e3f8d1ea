using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PUAD_GUI.Tests
{
    public class SelectionTests
    {
        [Fact]
        public void FULL_is_refused_in_repack_mode()
        {
            Gui.Home();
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
                Assert.True(Gui.Find<CheckBox>(menu, "Other_PUP_CheckBox").Enabled);
            }
        }
    }
}
