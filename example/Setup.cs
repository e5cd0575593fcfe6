using System;
using System.Collections;
using System.Configuration.Install;

namespace InstallerDLL
{
    /// <summary>
    /// Plays the Windows Installer's part: runs InstallerClass's custom actions on an install folder.
    /// </summary>
    public static class Setup
    {
        #region Entry point

        /// <summary>
        /// Setup.exe commit|rollback &lt;install folder&gt;
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "commit" && args[0] != "rollback"))
            {
                Console.Error.WriteLine("usage: Setup.exe commit|rollback <install folder>");
                return 2;
            }

            // Set directly: Mono's InstallContext lowercases command-line values.
            InstallerClass installer = new InstallerClass();
            installer.Context = new InstallContext();
            installer.Context.Parameters["DP_TargetDir"] = args[1];

            IDictionary savedState = new Hashtable();
            installer.Install(savedState);
            if (args[0] == "commit")
                installer.Commit(savedState);
            else
                installer.Rollback(savedState);
            return 0;
        }

        #endregion
    }
}
