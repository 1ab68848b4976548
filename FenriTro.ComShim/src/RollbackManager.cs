/*
 * Keeps a copy of the add-in's DLLs in a StableBackup subfolder of the install directory and can
 * copy them back over the live files. MarkCurrentAsStable fills the backup and writes a marker
 * file last. HasStableVersion, StableVersionPath and TryRollback all treat the backup as usable
 * only when that marker exists. Only top-level *.dll files are copied in either direction and no
 * DLL is deleted, so a DLL present in only one of the two folders stays as it is.
 */
using System;
using System.IO;
using FenriTro.Diagnostics;

namespace FenriTro.ComShim
{
    /// <summary>
    /// Implementation of IRollbackManager that uses filesystem-based stable version backup.
    /// </summary>
    public sealed class RollbackManager : IRollbackManager
    {
        /// <summary>
        /// The marker's presence, not its content, is what every check here relies on; its content
        /// is a timestamp that no code here reads back.
        /// </summary>
        private const string StableMarkerFileName = ".stable_version";

        private readonly string _baseDirectory;
        private readonly string _stableBackupDirectory;
        private readonly ILogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="RollbackManager"/> class.
        /// </summary>
        public RollbackManager(ILogger logger) : this(logger, GetDefaultBaseDirectory())
        {
        }

        /// <summary>
        /// Location is an empty string for assemblies loaded from a byte array, in which case the
        /// AppDomain base directory is used instead.
        /// </summary>
        private static string GetDefaultBaseDirectory()
        {
            var location = typeof(RollbackManager).Assembly.Location;
            if (!string.IsNullOrEmpty(location))
            {
                var dir = Path.GetDirectoryName(location);
                if (!string.IsNullOrEmpty(dir))
                {
                    return dir;
                }
            }

            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Initializes a new instance with a specific base directory.
        /// </summary>
        internal RollbackManager(ILogger logger, string baseDirectory)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            if (string.IsNullOrWhiteSpace(baseDirectory))
            {
                throw new ArgumentException("Base directory must not be null or empty.", nameof(baseDirectory));
            }
            _baseDirectory = baseDirectory;
            // The backup always lives inside the base directory, so copying from base to backup
            // never picks up the backup's own files, because GetFiles is not recursive.
            _stableBackupDirectory = Path.Combine(_baseDirectory, "StableBackup");
        }

        /// <inheritdoc />
        public bool HasStableVersion
        {
            get
            {
                string markerPath = Path.Combine(_stableBackupDirectory, StableMarkerFileName);
                // A backup folder without the marker, for example one left by an interrupted
                // MarkCurrentAsStable, counts as no stable version.
                return Directory.Exists(_stableBackupDirectory) &&
                       File.Exists(markerPath);
            }
        }

        /// <inheritdoc />
        public string? StableVersionPath
        {
            get
            {
                if (!HasStableVersion)
                {
                    return null;
                }
                return _stableBackupDirectory;
            }
        }

        /// <inheritdoc />
        public bool TryRollback(out string? errorMessage)
        {
            errorMessage = null;

            if (!HasStableVersion)
            {
                errorMessage = "No stable version available for rollback.";
                _logger.Log(LogLevel.Warn, errorMessage);
                return false;
            }

            try
            {
                _logger.Log(LogLevel.Info, "Starting rollback to stable version...");

                // Copy all DLL files from stable backup to the base directory, overwriting previous installation
                string[] stableFiles = Directory.GetFiles(_stableBackupDirectory, "*.dll");
                // Every file overwrites its namesake in the base directory; if a copy fails part
                // way, the files already copied stay restored and false is returned.
                foreach (string sourcePath in stableFiles)
                {
                    string? fileName = Path.GetFileName(sourcePath);
                    if (fileName == null)
                    {
                        continue;
                    }

                    string targetPath = Path.Combine(_baseDirectory, fileName);
                    File.Copy(sourcePath, targetPath, overwrite: true);
                }

                _logger.Log(LogLevel.Info, $"Rollback completed. Restored {stableFiles.Length} assemblies.");
                return true;
            }
            catch (UnauthorizedAccessException ex)
            {
                errorMessage = $"Insufficient permissions for rollback: {ex.Message}";
                _logger.Log(LogLevel.Error, errorMessage, ex);
                return false;
            }
            catch (IOException ex)
            {
                errorMessage = $"I/O error during rollback: {ex.Message}";
                _logger.Log(LogLevel.Error, errorMessage, ex);
                return false;
            }
        }

        /// <inheritdoc />
        public void MarkCurrentAsStable()
        {
            try
            {
                _logger.Log(LogLevel.Info, "Marking current version as stable...");

                if (!Directory.Exists(_stableBackupDirectory))
                {
                    Directory.CreateDirectory(_stableBackupDirectory);
                }

                string markerPath = Path.Combine(_stableBackupDirectory, StableMarkerFileName);
                // Removing the marker before copying means a failure during the copy loop leaves
                // the backup marked as not stable rather than half-stable; File.Delete does
                // nothing if the marker is absent.
                File.Delete(markerPath);

                string[] currentFiles = Directory.GetFiles(_baseDirectory, "*.dll");
                foreach (string sourcePath in currentFiles)
                {
                    string? fileName = Path.GetFileName(sourcePath);
                    if (fileName == null)
                    {
                        continue;
                    }

                    string targetPath = Path.Combine(_stableBackupDirectory, fileName);
                    File.Copy(sourcePath, targetPath, overwrite: true);
                }

                // Written only after every DLL has been copied, which makes the marker a
                // completion flag; the "o" format gives an ISO 8601 round-trip UTC timestamp.
                File.WriteAllText(markerPath, DateTime.UtcNow.ToString("o"));

                _logger.Log(LogLevel.Info, $"Current version marked as stable. Backed up {currentFiles.Length} assemblies.");
            }
            catch (Exception ex)
            {
                // Unlike TryRollback, failures are logged and rethrown, so callers must handle
                // exceptions here.
                _logger.Log(LogLevel.Error, "Failed to mark current version as stable.", ex);
                throw;
            }
        }
    }
}
