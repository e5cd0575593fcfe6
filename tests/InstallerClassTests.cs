/*
 * Drives InstallerClass through Install and then Commit, Rollback or Uninstall on a fresh temp
 * folder holding an empty SilverlightFilter.dll. The tests expect the filter's registration state
 * to show as a ".registered" mark file beside the dll. Each test instance gets its own folder,
 * which Dispose deletes with everything in it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace InstallerDLL
{
    /// <summary>
    /// Drives InstallerClass as the Windows Installer does, with stubs/regsvr32.exe.
    /// </summary>
    public class InstallerClassTests : IDisposable
    {
        #region Setup

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "Installer DLL " + Guid.NewGuid());
        private readonly string _mark;
        /// <summary>
        /// Holds the state that Install fills and that the following Commit, Rollback or Uninstall
        /// reads back.
        /// </summary>
        private readonly IDictionary _savedState = new Hashtable();

        public InstallerClassTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllBytes(Path.Combine(_folder, "SilverlightFilter.dll"), new byte[0]);
            _mark = Path.Combine(_folder, "SilverlightFilter.dll.registered");
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private InstallerClass Installed(string targetDir)
        {
            InstallerClass installer = new InstallerClass();
            installer.Context = new InstallContext();
            // A null targetDir leaves DP_TargetDir unset, which the missing-parameter test depends
            // on.
            if (targetDir != null)
                installer.Context.Parameters["DP_TargetDir"] = targetDir;
            installer.Install(_savedState);
            return installer;
        }

        /// <summary>
        /// regsvr32 is not waited on, so the mark is polled for.
        /// </summary>
        private static bool Eventually(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms for up to 10 seconds.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(50);
            // Checked once more after the loop, so a condition that turns true at the deadline
            // still passes.
            return condition();
        }

        #endregion
        #region Jobs

        [Fact]
        public void CommitRegistersTheFilter()
        {
            Installed(_folder).Commit(_savedState);
            Assert.True(Eventually(() => File.Exists(_mark)));
        }

        [Fact]
        public void RollbackUnregistersTheFilter()
        {
            // The mark is created first, so the absence check can only pass if Rollback removes
            // it.
            File.WriteAllBytes(_mark, new byte[0]);
            Installed(_folder).Rollback(_savedState);
            Assert.True(Eventually(() => !File.Exists(_mark)));
        }

        [Fact]
        public void UninstallUnregistersTheFilter()
        {
            File.WriteAllBytes(_mark, new byte[0]);
            Installed(_folder).Uninstall(_savedState);
            Assert.True(Eventually(() => !File.Exists(_mark)));
        }

        [Fact]
        public void CommitWithoutTargetDirThrows()
        {
            InstallerClass installer = Installed(null);
            // Install alone succeeds without DP_TargetDir; only Commit is expected to throw.
            Assert.Throws<NullReferenceException>(() => installer.Commit(_savedState));
        }

        #endregion
    }
}
