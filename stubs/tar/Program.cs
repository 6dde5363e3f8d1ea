// Stand-in for the Windows tar.exe that PUAD GUI ships in bin: hands its arguments to Debian's
// tar, with backslashes turned into slashes, and exits with tar's exit code.
using System;
using System.Diagnostics;

namespace tar
{
    static class Program
    {
        static int Main(string[] args)
        {
            string arguments = "";
            foreach (string arg in args)
                arguments += String.Format(" \"{0}\"", arg.Replace('\\', '/'));

            Process process = Process.Start(new ProcessStartInfo("tar", arguments) { UseShellExecute = false });
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
