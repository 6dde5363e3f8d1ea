// Stand-in for RCOMage.exe: RCO resources are not really parsed. "dump <rco> <xml> --resdir <dir>"
// writes an XML naming the source and its size and makes <dir>; "compile <xml> <rco>" writes <rco>
// from the XML; exit 1 when the input is missing.
using System;
using System.IO;
using System.Xml.Linq;

namespace RCOMage
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3 || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("RCOMage: input file not found");
                return 1;
            }

            if (args[0] == "dump")
            {
                new XElement("RcoFile", new XAttribute("source", Path.GetFileName(args[1])), new XAttribute("size", new FileInfo(args[1]).Length)).Save(args[2]);
                Directory.CreateDirectory(args[4]);
                return 0;
            }

            File.WriteAllText(args[2], XElement.Load(args[1]).ToString());
            return 0;
        }
    }
}
