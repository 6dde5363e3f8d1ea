using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Security.Cryptography;

/// <summary>
/// Loads assemblies stored as embedded resources and caches them by full name for later lookup
/// through Get.
/// </summary>
public class EmbeddedAssembly
{    
    /// <summary>
    /// Dictionary to hold loaded assmeblies based on their names as
    /// key and assemblies as values.
    /// </summary>
    static Dictionary<string, Assembly> dic = null;

    /// <summary>
    /// Loads the given assemly based on the embedded resource
    /// </summary>
    /// <param name="embeddedResource">The embedded resource as declared in the project, including the namespaces</param>
    /// <param name="fileName">The filename as written to the filesystem</param>
    public static void Load(string embeddedResource, string fileName)
    {

        // Created on the first Load. Until then Get returns null.
        if (dic == null)
        {
            dic = new Dictionary<string, Assembly>();
        }

        byte[] ba = null;

        Assembly asm = null;

        Assembly curAsm = Assembly.GetExecutingAssembly();

        using (Stream stm = curAsm.GetManifestResourceStream(embeddedResource))
        {
            if (stm == null)
            {
                throw new Exception(embeddedResource + " is not found in Embedded Resources.");
            }

            // The whole resource is read into memory, with its length taken as an int.
            ba = new byte[(int)stm.Length];

            stm.Read(ba, 0, (int)stm.Length);

            try
            {
                // Loading from the bytes is tried first. On success it returns without touching
                // the disk. Any exception, including a duplicate key in Add, falls through to the
                // temp-file path.
                asm = Assembly.Load(ba);

                dic.Add(asm.FullName, asm);

                return;
            }
            catch
            {

            }
        }

        bool fileOk = false;
        string tempFile = "";

        using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
        {
            // Hex SHA-1 digests of the resource and the existing temp copy are compared. The copy
            // is rewritten only when it is missing or differs.
            string fileHash = BitConverter.ToString(sha1.ComputeHash(ba)).Replace("-", string.Empty);

            // fileName is appended directly to the temp folder path.
            tempFile = Path.GetTempPath() + fileName;

            if (File.Exists(tempFile))
            {
                byte[] bb = File.ReadAllBytes(tempFile);

                string fileHash2 = BitConverter.ToString(sha1.ComputeHash(bb)).Replace("-", string.Empty);

                if (fileHash == fileHash2)
                {
                    fileOk = true;
                }
                else
                {
                    fileOk = false;
                }
            }
            else
            {
                fileOk = false;
            }
        }

        if (!fileOk)
        {
            File.WriteAllBytes(tempFile, ba);
        }

        asm = Assembly.LoadFile(tempFile);

        // Add throws if an assembly with this full name is already cached.
        dic.Add(asm.FullName, asm);
    }

    /// <summary>
    /// Gets the assembly by assembly full name previously loaded
    /// </summary>
    /// <param name="assemblyFullName">The full name of the assembly</param>
    /// <returns>Assembly if found, else null</returns>
    public static Assembly Get(string assemblyFullName)
    {
        if (dic == null || dic.Count == 0)
        {
            return null;
        }

        if (dic.ContainsKey(assemblyFullName))
        {
            return dic[assemblyFullName];
        }

        return null;
    }
}
