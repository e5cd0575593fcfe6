using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Resources;
using System.Configuration.Install;

namespace InstallerDLL
{
    [RunInstaller(true)]
    public partial class InstallerClass : Installer
    {
        #region Constructors

        public InstallerClass()
            : base()
        {
            InitializeComponent();
        }

        #endregion
        #region SL
        /// <summary>
        /// Registers the SL Filters
        /// </summary>
        /// <param name="_sappfolder"></param>
        private void RegisterDShowDllsSL(string _sappfolder)
        {
            // Quotes keep an install folder with spaces as one argument, and /s suppresses
            // regsvr32 message boxes. The process is not waited on, so Commit returns before
            // registration finishes and the exit code is not read.
            System.Diagnostics.Process.Start("regsvr32.exe", " /s \"" + _sappfolder + "\\SilverlightFilter.dll\"");
        }
        /// <summary>
        /// Unregisters the SL Filters
        /// </summary>
        /// <param name="_sappfolder"></param>
        private void UnRegisterDShowDllsSL(string _sappfolder)
        {
            // /u undoes the commit-time registration of the same file.
            System.Diagnostics.Process.Start("regsvr32.exe", " /u /s \"" + _sappfolder + "\\SilverlightFilter.dll\"");
        }
        /// <summary>
        /// Install Finished then executes this code
        /// </summary>
        /// <param name="savedState"></param>
        public override void Commit(System.Collections.IDictionary savedState)
        {
            base.Commit(savedState);

            // DP_TargetDir must be supplied as a custom action parameter. If it is absent, the
            // indexer returns null and ToString throws.
            RegisterDShowDllsSL(Context.Parameters["DP_TargetDir"].ToString());
        }

        /// <summary>
        /// Install Failed then executes this code
        /// </summary>
        /// <param name="savedState"></param>
        public override void Rollback(System.Collections.IDictionary savedState)
        {
            base.Rollback(savedState);

            UnRegisterDShowDllsSL(Context.Parameters["DP_TargetDir"].ToString());
        } 

        /// <summary>
        /// Uninstall then executes this code
        /// </summary>
        /// <param name="savedState"></param>
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);

            UnRegisterDShowDllsSL(Context.Parameters["DP_TargetDir"].ToString());
        }
        #endregion
    }
}
