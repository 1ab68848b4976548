using System;

namespace FenriTro.WorkspaceModel
{
    /// <summary>The code of one module as read at one moment.</summary>
    public interface IDocumentSnapshot
    {
        /// <summary>Unique id of the module, "Project.Module".</summary>
        string Guid { get; }

        string ProjectId { get; }

        int Version { get; }

        string Content { get; }

        string ModuleName { get; }

        ModuleKind ModuleKind { get; }

        DateTimeOffset ReadAt { get; }
    }
}
