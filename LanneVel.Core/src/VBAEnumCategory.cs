namespace LanneVel.Core {

	/// <summary>
	/// Categories for VBA built-in enumerations.
	/// </summary>
	public enum VBAEnumCategory {
		/// <summary>
		/// Members number from zero in order; default(VBAEnumCategory) is MessageBox, not
		/// Miscellaneous.
		/// </summary>
		MessageBox,
		String,
		DateTime,
		FileSystem,
		Application,
		Color,
		VarType,
		Miscellaneous
	} //end enum

} //end namespace
