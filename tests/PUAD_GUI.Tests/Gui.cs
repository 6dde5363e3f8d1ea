using System;
using System.Collections.Generic;
using System.Reflection;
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
        /// timer thread, one tick at a time, until the returned timer is disposed.
        /// </summary>
        public static System.Threading.Timer Answer(string type_name, Action<Form> answer)
        {
            object answering = new object();
            return new System.Threading.Timer(state =>
            {
                if (!Monitor.TryEnter(answering))
                    return;
                // A form still being built is answered on the next tick; an exception here would
                // end the whole test process.
                try
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form.GetType().Name.Contains(type_name) && form.Visible && form.IsHandleCreated)
                            answer(form);
                }
                catch (Exception)
                {
                }
                finally
                {
                    Monitor.Exit(answering);
                }
            }, null, 200, 200);
        }

        /// <summary>Records the text of every message box that opens, then closes it.</summary>
        public static System.Threading.Timer MessageBoxes(List<string> seen)
        {
            return Answer("MessageBoxForm", box =>
            {
                seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            });
        }

        /// <summary>Presses Start and answers the file dialog with pup, as a user typing its path.</summary>
        public static void Start(Main_Menu menu, string pup)
        {
            using (Answer("DialogForm", dialog =>
            {
                ComboBox file_name = All(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown);
                file_name.Text = pup;
                All(dialog).OfType<Button>().First(button => button.Text == "Open").PerformClick();
            }))
                Find<Button>(menu, "Start_Button").PerformClick();
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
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
