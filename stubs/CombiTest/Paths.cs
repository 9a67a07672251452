// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;
using System.IO;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Common
{
    /// <summary>
    /// Folders the host provides to plug-ins.
    /// </summary>
    public static class Paths
    {
        /// <summary>A writable folder for plug-in data, created on demand.</summary>
        public static string DefaultCombiTestDataFolder
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (String.IsNullOrEmpty(root))
                {
                    root = Path.GetTempPath();
                }
                string folder = Path.Combine(root, "CombiTest");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
