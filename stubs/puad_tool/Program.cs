// Stand-in for puad_tool.exe. "pup extract <pup> <dir>" parses the PUP for real and writes each
// entry under its name. "pkg extract <pkg> <dir>": package decryption needs console keys and is not
// rebuilt; a package is taken to be a tar and unpacked with Debian's tar. "scetool decrypt <dir>"
// runs scetool.exe from the current directory on every SELF/SPRX (to .elf) and SPP/DAT (to .dec).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace puad_tool
{
    static class Program
    {
        static readonly Dictionary<ulong, string> entry_names = new Dictionary<ulong, string>
        {
            { 0x100, "version.txt" }, { 0x101, "license.xml" }, { 0x102, "promo_flags.txt" },
            { 0x103, "update_flags.txt" }, { 0x104, "patch_build.txt" }, { 0x200, "ps3swu.self" },
            { 0x201, "vsh.tar" }, { 0x202, "dots.txt" }, { 0x203, "patch_data.pkg" },
            { 0x300, "update_files.tar" }, { 0x501, "spkg_hdr.tar" }, { 0x601, "ps3swu2.self" },
        };

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: puad_tool pup|pkg extract <file> <dir> | scetool decrypt <dir>");
                return 1;
            }

            if (args[0] == "scetool")
                return scetool_decrypt(args[2]);

            if (!File.Exists(args[2]))
            {
                Console.Error.WriteLine("puad_tool: {0} not found", args[2]);
                return 1;
            }

            Directory.CreateDirectory(args[3]);
            if (args[0] == "pup")
                return pup_extract(args[2], args[3]);

            return run("tar", String.Format("-xf \"{0}\" -C \"{1}\"", args[2], args[3]), false);
        }

        static ulong read_u64(BinaryReader reader)
        {
            byte[] bytes = reader.ReadBytes(8);
            Array.Reverse(bytes);
            return BitConverter.ToUInt64(bytes, 0);
        }

        static int pup_extract(string pup, string dir)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(pup)))
            {
                if (Encoding.ASCII.GetString(reader.ReadBytes(8)) != "SCEUF\0\0\0")
                {
                    Console.Error.WriteLine("puad_tool: {0} is not a PUP file", pup);
                    return 1;
                }

                read_u64(reader); // package version
                read_u64(reader); // image version
                ulong file_count = read_u64(reader);
                read_u64(reader); // header length
                read_u64(reader); // data length

                for (ulong i = 0; i < file_count; i++)
                {
                    reader.BaseStream.Position = 0x30 + (long)i * 0x20;
                    ulong id = read_u64(reader);
                    long offset = (long)read_u64(reader);
                    int length = (int)read_u64(reader);
                    string name;
                    if (!entry_names.TryGetValue(id, out name))
                        name = String.Format("0x{0:X}.bin", id);

                    reader.BaseStream.Position = offset;
                    File.WriteAllBytes(Path.Combine(dir, name), reader.ReadBytes(length));
                    Console.WriteLine("{0} ({1} bytes)", name, length);
                }
            }
            return 0;
        }

        static int scetool_decrypt(string dir)
        {
            int exit_code = 0;
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                string extension = Path.GetExtension(file).ToLower();
                string file_out;
                if (extension == ".self" || extension == ".sprx")
                    file_out = Path.ChangeExtension(file, ".elf");
                else if (extension == ".spp" || extension == ".dat")
                    file_out = file + ".dec";
                else
                    continue;

                if (run(Path.Combine(Directory.GetCurrentDirectory(), "scetool.exe"), String.Format("-d \"{0}\" \"{1}\"", file, file_out), true) != 0)
                    exit_code = 1;
            }
            return exit_code;
        }

        static int run(string program, string arguments, bool shell_execute)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = shell_execute });
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
