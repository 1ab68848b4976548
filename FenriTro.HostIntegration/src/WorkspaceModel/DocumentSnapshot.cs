/*
 * Holds one module's code and identity as read at one moment. Every value is set once in the
 * constructor and exposed through get-only properties, so a snapshot never changes after it is
 * built.
 */
using System;

namespace FenriTro.WorkspaceModel
{
    /// <summary>Immutable module snapshot.</summary>
    public sealed class DocumentSnapshot : IDocumentSnapshot
    {
        /// <summary>
        /// Arguments are stored as given, with no null or range checks.
        /// </summary>
        public DocumentSnapshot(string guid, string projectId, int version, string content, string moduleName, ModuleKind moduleKind, DateTimeOffset readAt)
        {
            Guid = guid;
            ProjectId = projectId;
            Version = version;
            Content = content;
            ModuleName = moduleName;
            ModuleKind = moduleKind;
            ReadAt = readAt;
        }

        public string Guid { get; }

        public string ProjectId { get; }

        public int Version { get; }

        public string Content { get; }

        public string ModuleName { get; }

        public ModuleKind ModuleKind { get; }

        public DateTimeOffset ReadAt { get; }
    }
}
