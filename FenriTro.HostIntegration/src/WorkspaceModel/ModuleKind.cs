namespace FenriTro.WorkspaceModel
{
    /// <summary>The kind of a VBA module, from VBComponent.Type.</summary>
    public enum ModuleKind
    {
        Standard,
        Class,
        UserForm,
        Document
    }
}
