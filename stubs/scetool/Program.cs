// Stand-in for scetool.exe: SCE crypto needs console keys and is not rebuilt. "-d <in> <out>" and
// "--template <t> -0 SELF -1 TRUE -5 APP -e <in> <out>" both copy <in> to <out>; exit 1 when an
// input is missing.
using System;
using System.IO;

namespace scetool
{
    static class Program
    {
        static int Main(string[] args)
        {
            string file_in = args[args.Length - 2];
            string file_out = args[args.Length - 1];

            if (args[0] == "--template" && !File.Exists(args[1]) || !File.Exists(file_in))
            {
                Console.Error.WriteLine("scetool: input file not found");
                return 1;
            }

            File.Copy(file_in, file_out, true);
            return 0;
        }
    }
}
