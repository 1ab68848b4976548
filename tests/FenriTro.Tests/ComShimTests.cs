/*
 * Checks COM registration of AddinConnect under the current user's registry keys, the argument
 * rules of ComRegistration, how AddinConnect reports a bootstrapper assembly it cannot find, and
 * how RollbackManager backs up, marks and restores assemblies in a temporary folder. The
 * registration and missing-assembly tests change shared state (registry keys, a renamed assembly
 * beside the add-in) and undo it in finally blocks.
 */
using System;
using System.IO;
using FenriTro.ComShim;
using FenriTro.Diagnostics;
using Microsoft.Win32;
using Xunit;

namespace FenriTro.Tests
{
    /// <summary>
    /// In the AddinConnect collection because it renames the bootstrapper assembly the lifecycle
    /// tests load.
    /// </summary>
    [Collection(nameof(AddinConnect))]
    public class ComShimTests
    {
        /// <summary>
        /// The braced form; the malformed-argument test shows the same GUID without braces is
        /// rejected.
        /// </summary>
        private const string Clsid = "{629503CA-D78C-4C0B-A62A-C577F3E6289C}";

        [Fact]
        public void RegisterClass_WritesComAndVbeKeys_AndUnregisterClassRemovesThem()
        {
            // Used only to query IsRegistered; its logger writes to TextWriter.Null and does not
            // own it.
            var registration = new ComRegistration(Clsid, "FenriTro.AddIn", RegistrationMode.PerUser, new Logger(TextWriter.Null, LogLevel.Info, ownsWriter: false));

            // Called with the type, as the COM register function is, and writes per-user keys.
            AddinConnect.RegisterClass(typeof(AddinConnect));
            try
            {
                Assert.True(registration.IsRegistered);
                using (var inproc = Registry.CurrentUser.OpenSubKey(@"Software\Classes\CLSID\" + Clsid + @"\InprocServer32"))
                {
                    // The in-process server entry must name the class by full type name and point
                    // CodeBase at the assembly's file URI.
                    Assert.Equal(typeof(AddinConnect).FullName, inproc!.GetValue("Class"));
                    Assert.Equal(new Uri(typeof(AddinConnect).Assembly.Location).AbsoluteUri, inproc.GetValue("CodeBase"));
                }
                using (var progId = Registry.CurrentUser.OpenSubKey(@"Software\Classes\FenriTro.AddIn\CLSID"))
                {
                    // GetValue(null) reads the key's default value, which must be the CLSID.
                    Assert.Equal(Clsid, progId!.GetValue(null));
                }
                using (var addin = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VBA\VBE\6.0\Addins\FenriTro.AddIn"))
                {
                    // The test expects LoadBehavior 3 on the VBE add-in key.
                    Assert.Equal(3, addin!.GetValue("LoadBehavior"));
                }
            }
            finally
            {
                // In finally so a failed assert does not leave keys behind.
                AddinConnect.UnregisterClass(typeof(AddinConnect));
            }

            Assert.False(registration.IsRegistered);
            // Unregistering removes the whole ProgId key and the VBE add-in key, not just their
            // values.
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Classes\FenriTro.AddIn"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VBA\VBE\6.0\Addins\FenriTro.AddIn"));
        }

        [Fact]
        public void ComRegistration_RejectsMalformedClsidAndProgId()
        {
            var logger = new Logger(TextWriter.Null, LogLevel.Info, ownsWriter: false);

            // A CLSID without braces, a one-part ProgId and a null logger are each rejected in the
            // constructor.
            Assert.Throws<ArgumentException>(() => new ComRegistration("629503CA-D78C-4C0B-A62A-C577F3E6289C", "FenriTro.AddIn", RegistrationMode.PerUser, logger));
            Assert.Throws<ArgumentException>(() => new ComRegistration(Clsid, "AddIn", RegistrationMode.PerUser, logger));
            Assert.Throws<ArgumentNullException>(() => new ComRegistration(Clsid, "FenriTro.AddIn", RegistrationMode.PerUser, null!));
        }

        [Fact]
        public void AddinConnect_LogsStartupAndReportsAMissingBootstrapper()
        {
            var bootstrapper = Path.Combine(Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location)!, "FenriTro.Bootstrapper.dll");
            var addin = new AddinConnect();
            Array custom = Array.Empty<object>();
            string written;
            // Hides the assembly by renaming it; the finally block renames it back so later tests
            // can load it.
            File.Move(bootstrapper, bootstrapper + ".hidden");
            try
            {
                using var log = new AddinLog();
                // Plain objects stand where a host and AddIn would go; the expected error is the
                // missing assembly, not a failure on these objects.
                addin.OnConnection(new object(), ext_ConnectMode.ext_cm_AfterStartup, new object(), ref custom);
                addin.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
                // Read inside the try, before the assembly is restored.
                written = log.ReadNew();
            }
            finally
            {
                File.Move(bootstrapper + ".hidden", bootstrapper);
            }

            Assert.False(addin.IsBootstrapperRunning);
            Assert.StartsWith("FenriTro bootstrapper assembly not found: ", addin.LastBootstrapError);
            Assert.Contains("[INFO] FenriTro add-in connected. Mode=ext_cm_AfterStartup", written);
            // The same error text is logged at FATAL level.
            Assert.Contains("[FATAL] " + addin.LastBootstrapError, written);
            Assert.Contains("[INFO] FenriTro add-in disconnected. Mode=ext_dm_UserClosed", written);
        }

        [Fact]
        public void RollbackManager_BacksUpMarksAndRestoresDlls()
        {
            // A unique folder per run, the GUID in "N" format giving 32 hex digits without
            // hyphens.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenritro-rollback-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var dll = Path.Combine(dir, "Part.dll");
                File.WriteAllText(dll, "v1");
                var log = new StringWriter();
                // Debug level so the restore count line reaches the StringWriter.
                var manager = new RollbackManager(new Logger(log, LogLevel.Debug, ownsWriter: false), dir);

                // Before any backup, rollback fails with this message and there is no stable path.
                Assert.False(manager.TryRollback(out var missing));
                Assert.Equal("No stable version available for rollback.", missing);
                Assert.Null(manager.StableVersionPath);

                // Copies the folder's DLLs into StableBackup and writes a .stable_version marker
                // there.
                manager.MarkCurrentAsStable();
                Assert.True(manager.HasStableVersion);
                Assert.True(File.Exists(Path.Combine(dir, "StableBackup", ".stable_version")));
                Assert.Equal("v1", File.ReadAllText(Path.Combine(manager.StableVersionPath!, "Part.dll")));

                File.WriteAllText(dll, "v2-broken");
                // After v1 was marked stable, the broken v2 file is overwritten back to v1 and one
                // restored assembly is logged.
                Assert.True(manager.TryRollback(out var error));
                Assert.Null(error);
                Assert.Equal("v1", File.ReadAllText(dll));
                Assert.Contains("Restored 1 assemblies", log.ToString());

                // A later backup that stops partway leaves no marker behind.
                using (new FileStream(Path.Combine(dir, "Zed.dll"), FileMode.Create, FileAccess.Write, FileShare.None))
                    Assert.ThrowsAny<IOException>(() => manager.MarkCurrentAsStable());
                // HasStableVersion was true before this call, so a backup that fails partway
                // leaves no stable version at all, not even the earlier one.
                Assert.False(manager.HasStableVersion);
            }
            finally
            {
                Directory.Delete(dir, recursive: true);
            }
        }
    }
}
