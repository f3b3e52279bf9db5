/*
 * Discovers plugins at startup. LoadPlugins scans a plugins folder beside the entry assembly and
 * hands each .dll to LoadPluginsFromFile. That method loads the assembly and instantiates every
 * concrete IPlugin type that has a parameterless constructor, and the results are merged into one
 * list. Two private helpers check an assembly file's strong-name signature or compare its public
 * key token with an expected byte sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;


namespace JalleRel.Anavise.Plugin
{
    public class Tools
    {
        #region CODE SIGNING

        /// <summary>
        /// Calls the runtime's strong-name API through P/Invoke, where U1 marshalling maps the
        /// native one-byte booleans for both the result and the in/out flag.
        /// </summary>
        [DllImport("mscoree.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        static extern bool StrongNameSignatureVerificationEx([MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.U1)] bool forceVerification, [MarshalAs(UnmanagedType.U1)] ref bool wasVerified);
        
        private static bool CheckSignature(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            // With forceVerification false, the runtime may skip the check where configured; only
            // the return value is used, not the out flag.
            bool notForced = false;
            bool isVerified = Tools.StrongNameSignatureVerificationEx(path, false, ref notForced);
            return isVerified;
        }


        private static byte[] _PUBLICKEY_TOKEN_JALLEREL = new byte[] { 0x1C, 0x71, 0x42, 0x95, 0x1B, 0x1F, 0xBA, 0xEE };
        /// <summary>
        /// Returns true only when the token matches exactly in length and in every byte; a missing
        /// file or a non-assembly file yields false instead of throwing.
        /// </summary>
        private static bool CheckPublicKeyToken(string path, byte[] expectedToken)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            if (expectedToken == null)
                throw new ArgumentNullException("expectedToken");

            try
            {
                AssemblyName name = AssemblyName.GetAssemblyName(path);
                byte[] actualToken = name.GetPublicKeyToken();

                if (actualToken.Length != expectedToken.Length)
                    return false;

                for (int i = 0; i < actualToken.Length; ++i)
                {
                    if (actualToken[i] != expectedToken[i])
                        return false;
                }

                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        #endregion


        public static List<IPlugin> LoadPlugins()
        {
            List<IPlugin> plugins = new List<IPlugin>();

            // The plugins folder sits next to the entry executable, e.g. C:\App\app.exe gives
            // C:\App\plugins.
            string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            path = path + "\\" + "plugins";
            
            if (!Directory.Exists(path)) // dont generate Exceptions for optional plugins ( -x64, -x86, ... )
            {
                return plugins;
            }


            // Only top-level files are scanned, and the extension check ignores case, so
            // PLUGIN.DLL is accepted.
            foreach (string file in Directory.GetFiles(path))
            {
                FileInfo fi = new FileInfo(file);

                if (fi.Extension.Equals(".dll", StringComparison.OrdinalIgnoreCase))
                {
                    List<IPlugin> lsPlugins = LoadPluginsFromFile(fi);

                    if (lsPlugins.Count > 0)
                    {
                        plugins.AddRange(lsPlugins);
                    }
                }

            }

            return plugins;
        }




        private static List<IPlugin> LoadPluginsFromFile(FileInfo file)
        {
            if (file == null)
                throw new ArgumentNullException("file");

            List<IPlugin> instances = new List<IPlugin>();

            if (file.Exists)
            {
                // LoadFrom loads the file into the process, and then every type it defines is
                // inspected.
                Assembly asm = Assembly.LoadFrom(file.FullName);

                foreach (Type asmType in asm.GetTypes())
                {
                    // The interface is matched by full name, ignoring case; abstract types and
                    // types lacking a public parameterless constructor are skipped because
                    // Activator.CreateInstance needs one.
                    if (asmType.GetInterface("JalleRel.Anavise.Plugin.IPlugin", true) != null && !asmType.IsAbstract && asmType.GetConstructor(Type.EmptyTypes) != null)
                    {
                        instances.Add((IPlugin)Activator.CreateInstance(asmType));

                    }

                }

            }

            return instances;
        }


    }
}
