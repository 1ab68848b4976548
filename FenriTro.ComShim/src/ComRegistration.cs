/*
 * Validates a CLSID and ProgID, then writes or deletes three registry trees under the current-user
 * or local-machine root chosen by Mode. The first is the CLSID entry, whose InprocServer32 subkey
 * points the CLR shim at the AddinConnect class. The second is the ProgID entry that maps back to
 * the CLSID, and the third is a VBE add-in entry keyed by ProgID. Register and Unregister log the
 * outcome and rethrow any failure, leaving callers to decide whether it is fatal; AddinConnect's
 * registration functions swallow it.
 */
using System;
using Microsoft.Win32;
using FenriTro.Diagnostics;

namespace FenriTro.ComShim
{
    /// <summary>
    /// Writes and removes the CLSID, ProgID and VBE add-in registry keys for the add-in
    /// under the current user or the local machine.
    /// </summary>
    public sealed class ComRegistration : IComRegistration
    {
        public ComRegistration(string clsid, string progId, RegistrationMode mode, ILogger logger)
        {
            if (string.IsNullOrWhiteSpace(clsid))
            {
                throw new ArgumentException("CLSID must not be null or empty.", nameof(clsid));
            }

            // Braces are required, so "{629503CA-...}" passes while the same GUID without braces
            // is rejected.
            if (!ClsidPattern.IsMatch(clsid))
            {
                throw new ArgumentException($"CLSID '{clsid}' is not a valid GUID format. Expected '{{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}}'.", nameof(clsid));
            }

            if (string.IsNullOrWhiteSpace(progId))
            {
                throw new ArgumentException("ProgId must not be null or empty.", nameof(progId));
            }

            // Needs at least two dot-separated segments, so 'AddIn' alone is rejected while
            // 'FenriTro.AddIn' passes.
            if (!ProgIdPattern.IsMatch(progId))
            {
                throw new ArgumentException($"ProgId '{progId}' is not valid. Expected dot-separated identifier segments, e.g. 'VendorName.AddIn'.", nameof(progId));
            }

            _clsid = clsid;
            _progId = progId;
            Mode = mode;
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // The path recorded in CodeBase is this assembly's own location; the same assembly
            // also defines AddinConnect, so it names the file COM must load.
            _assemblyPath = typeof(ComRegistration).Assembly.Location;
        }

        /// <summary>
        /// Matches the Guid attribute on AddinConnect; if the two differ, the keys written here
        /// point to a class COM cannot find.
        /// </summary>
        public const string DefaultClsid = "{629503CA-D78C-4C0B-A62A-C577F3E6289C}";
        public const string DefaultProgId = "FenriTro.AddIn";

        /// <summary>
        /// The CLR 4 runtime version string that mscoree reads from InprocServer32 to choose which
        /// runtime hosts the class.
        /// </summary>
        private const string ClrRuntimeVersion = "v4.0.30319";

        /// <summary>
        /// Internal rather than private, so other code in the assembly can build the same VBE
        /// add-in key path.
        /// </summary>
        internal const string VbeAddinKeyTemplate = @"Software\Microsoft\VBA\VBE\6.0\Addins\{0}";

        private const string ClsidKeyTemplate = @"Software\Classes\CLSID\{0}";
        private const string ProgIdKeyTemplate = @"Software\Classes\{0}";

        private readonly string _clsid;
        private readonly string _progId;
        private readonly string _assemblyPath;
        private readonly ILogger _logger;

        public RegistrationMode Mode { get; }

        /// <summary>
        /// Checks only the CLSID key, so a state where the ProgID or VBE keys are missing still
        /// reports true.
        /// </summary>
        public bool IsRegistered
        {
            get
            {
                try
                {
                    var root = GetRootKey();
                    var clsidKeyPath = string.Format(ClsidKeyTemplate, _clsid);
                    using var clsidKey = root.OpenSubKey(clsidKeyPath, writable: false);
                    return clsidKey != null;
                }
                catch (Exception ex)
                {
                    _logger.Log(LogLevel.Warn, $"Error checking registration status: {ex.Message}");
                    return false;
                }
            }
        }

        public void Register()
        {
            try
            {
                // PerMachine writes under HKEY_LOCAL_MACHINE, which normally needs elevation; that
                // case surfaces as the UnauthorizedAccessException handled below.
                var root = GetRootKey();

                var clsidKeyPath = string.Format(ClsidKeyTemplate, _clsid);
                using (var clsidKey = root.CreateSubKey(clsidKeyPath))
                {
                    // A null CLSID or InprocServer32 key aborts registration, while the ProgId,
                    // ProgID and VBE subkeys further down are skipped silently when null.
                    if (clsidKey == null)
                    {
                        throw new InvalidOperationException("Failed to create CLSID registry key.");
                    }

                    clsidKey.SetValue(null, _progId);

                    using (var inprocKey = clsidKey.CreateSubKey("InprocServer32"))
                    {
                        if (inprocKey == null)
                        {
                            throw new InvalidOperationException("Failed to create InprocServer32 key.");
                        }

                        // mscoree.dll is the default InprocServer32 server, so COM loads the CLR,
                        // which then uses Assembly, Class and CodeBase to create the managed
                        // object.
                        inprocKey.SetValue(null, "mscoree.dll");
                        inprocKey.SetValue("Assembly", typeof(AddinConnect).Assembly.FullName);
                        inprocKey.SetValue("Class", typeof(AddinConnect).FullName);
                        inprocKey.SetValue("CodeBase", new Uri(_assemblyPath).AbsoluteUri);
                        // "Both" lets COM create the object in either a single-threaded or a
                        // multithreaded apartment without marshaling.
                        inprocKey.SetValue("ThreadingModel", "Both");
                        inprocKey.SetValue("RuntimeVersion", ClrRuntimeVersion);
                    }

                    using (var clsidProgIdKey = clsidKey.CreateSubKey("ProgId"))
                    {
                        clsidProgIdKey?.SetValue(null, _progId);
                    }
                }

                var progIdKeyPath = string.Format(ProgIdKeyTemplate, _progId);
                using (var progIdKey = root.CreateSubKey(progIdKeyPath))
                {
                    if (progIdKey != null)
                    {
                        progIdKey.SetValue(null, _progId);

                        using (var progIdClsidKey = progIdKey.CreateSubKey("CLSID"))
                        {
                            progIdClsidKey?.SetValue(null, _clsid);
                        }
                    }
                }

                var vbeAddinKeyPath = string.Format(VbeAddinKeyTemplate, _progId);
                using (var vbeAddinKey = root.CreateSubKey(vbeAddinKeyPath))
                {
                    if (vbeAddinKey != null)
                    {
                        vbeAddinKey.SetValue("FriendlyName", "FenriTro", RegistryValueKind.String);
                        vbeAddinKey.SetValue("Description", "SD VBA Context AddIn", RegistryValueKind.String);
                        // In the VBE add-in scheme, 3 means loaded and set to load at startup, so
                        // the add-in connects whenever the editor opens.
                        vbeAddinKey.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                        vbeAddinKey.SetValue("CommandLineSafe", 0, RegistryValueKind.DWord);
                    }
                }

                _logger.Log(LogLevel.Info, $"COM registration completed. Mode={Mode}, CLSID={_clsid}");
            }
            catch (UnauthorizedAccessException ex)
            {
                _logger.Log(LogLevel.Error, $"Insufficient permissions for {Mode} registration.", ex);
                throw;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, @"COM registration failed.", ex);
                throw;
            }
        }

        public void Unregister()
        {
            try
            {
                var root = GetRootKey();

                // throwOnMissingSubKey false makes unregistering an absent or partly registered
                // add-in succeed, so it can be run repeatedly.
                root.DeleteSubKeyTree(string.Format(ClsidKeyTemplate, _clsid), throwOnMissingSubKey: false);
                root.DeleteSubKeyTree(string.Format(ProgIdKeyTemplate, _progId), throwOnMissingSubKey: false);
                root.DeleteSubKeyTree(string.Format(VbeAddinKeyTemplate, _progId), throwOnMissingSubKey: false);

                _logger.Log(LogLevel.Info, $"COM unregistration completed. Mode={Mode}, CLSID={_clsid}");
            }
            catch (UnauthorizedAccessException ex)
            {
                _logger.Log(LogLevel.Error, $"Insufficient permissions for {Mode} unregistration.", ex);
                throw;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, @"COM unregistration failed.", ex);
                throw;
            }
        }

        /// <summary>
        /// Any Mode other than PerMachine falls through to the current-user hive.
        /// </summary>
        private RegistryKey GetRootKey() => Mode == RegistrationMode.PerMachine ? Registry.LocalMachine : Registry.CurrentUser;

        private static readonly System.Text.RegularExpressions.Regex ClsidPattern = new System.Text.RegularExpressions.Regex(
            @"^\{[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12}\}$",
            System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// Each segment must start with a letter or underscore, so "Vendor.2Add" is rejected
        /// because its second segment starts with a digit.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex ProgIdPattern = new System.Text.RegularExpressions.Regex(
            @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)+$",
            System.Text.RegularExpressions.RegexOptions.Compiled);
    }
}
