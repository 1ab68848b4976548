namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Why <see cref="VBARenameValidator.ValidateNewName"/> accepted or refused a new name.
    /// </summary>
    public enum VBARenameValidationReason
    {
        Ok,
        NameRequired,
        InvalidIdentifier,
        ReservedKeyword,
        NameCollision
    }
}
