namespace LanneVel.Core {
	/// <summary>
	/// Full is the zero value and therefore the default parse kind.
	/// </summary>
	public enum VBAParseKind {
		Full,
		Incremental
	} //end enum
} //end namespace
