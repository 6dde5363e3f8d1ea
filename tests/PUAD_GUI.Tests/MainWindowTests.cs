using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PUAD_GUI.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Loads_boot_ini_and_shows_Spanish_captions()
        {
            Gui.Home("lang=es", "music=0", "file_info=1", "check=1", "warning_popup=1", "suffix=1");
            using (Main_Menu menu = new Main_Menu())
            {
                menu.Show();
                // The title comes from full_version, not the designer's "PUAD GUI", so loading the
                // window replaces it.
                Assert.Equal(Main_Menu.full_version, menu.Text);
                Assert.Equal("Iniciar", Gui.Find<Button>(menu, "Start_Button").Text);
                Assert.Equal("Cancelar", Gui.Find<Button>(menu, "Cancel_Button").Text);
                Assert.Equal("Reempaquetar", Gui.Find<RadioButton>(menu, "Repack_Radio").Text);
                Assert.Equal("Descifrar", Gui.Find<RadioButton>(menu, "Decrypt_Radio").Text);
                Assert.Equal("Opciones de inicio", Gui.Find<Button>(menu, "BootOptions_Button").Text);
            }
        }

        [Fact]
        public void EmbeddedAssembly_holds_Ookii_Dialogs_by_full_name()
        {
            Gui.Home();
            // Single fails the test if Ookii.Dialogs is loaded zero times or more than once.
            Assembly ookii = AppDomain.CurrentDomain.GetAssemblies().Single(assembly => assembly.GetName().Name == "Ookii.Dialogs");
            Assert.NotNull(ookii.GetType("Ookii.Dialogs.VistaOpenFileDialog"));
            Assert.Same(ookii, EmbeddedAssembly.Get(ookii.FullName));
            // An unknown full name gives null rather than an exception.
            Assert.Null(EmbeddedAssembly.Get("Unknown, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
        }
    }
}
