namespace LanneVel.Core {

	/// <summary>
	/// Property is the zero value and the default for an unset member kind.
	/// </summary>
	public enum VBAObjectMemberKind {
		Property,
		Method
	} //end enum

} //end namespace
