using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PUAD_GUI;
using Xunit;

// One window system and one current directory: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PUAD_GUI.Tests
{
    /// <summary>
    /// Joins the program as Program.Main does, gives each test a home folder of its own, and
    /// answers the dialogs the program opens.
    /// </summary>
    static class Gui
    {
        static Gui()
        {
            EmbeddedAssembly.Load("PUAD_GUI.Ookii.Dialogs.dll", "Ookii.Dialogs.dll");
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => EmbeddedAssembly.Get(args.Name);
        }

        /// <summary>A temporary home holding a copy of stubs/bin and the given boot.ini lines.</summary>
        public static string Home(params string[] boot_lines)
        {
            string stubs_bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/bin"));
            string home = Path.Combine(Path.GetTempPath(), "puad_test_" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(stubs_bin, "*.exe", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(home, "bin", file.Substring(stubs_bin.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            File.WriteAllLines(Path.Combine(home, "bin", "boot.ini"), boot_lines.Length > 0 ? boot_lines
                : new[] { "lang=en", "music=0", "file_info=1", "check=1", "warning_popup=0", "suffix=1" });
            Main_Menu.home_dir = home;
            Directory.SetCurrentDirectory(home);
            return home;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Every 200 ms hands each open form whose type name holds type_name to answer, from a
        /// timer thread, until the returned timer is disposed.
        /// </summary>
        public static System.Threading.Timer Answer(string type_name, Action<Form> answer)
        {
            return new System.Threading.Timer(state =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.GetType().Name.Contains(type_name) && form.Visible)
                        answer(form);
            }, null, 200, 200);
        }

        /// <summary>Waits, pumping the test thread's messages, until done holds or 30 s pass.</summary>
        public static void Wait(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done(), "timed out");
        }
    }
}
