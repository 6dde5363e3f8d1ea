using System;
using System.Windows.Forms;

namespace PUAD_GUI
{
    static class Program
    {
        /// <summary>
        /// Ookii.Dialogs is not shipped beside the program: it is loaded from the embedded copy
        /// and handed to the runtime when the runtime asks for it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            EmbeddedAssembly.Load("PUAD_GUI.Ookii.Dialogs.dll", "Ookii.Dialogs.dll");
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main_Menu());
        }

        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return EmbeddedAssembly.Get(args.Name);
        }
    }
}
