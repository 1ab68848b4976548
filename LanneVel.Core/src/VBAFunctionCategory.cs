namespace LanneVel.Core {

	/// <summary>
	/// Categories for VBA built-in functions; default(VBAFunctionCategory) is Conversion, since
	/// values follow declaration order.
	/// </summary>
	public enum VBAFunctionCategory {
		Conversion,
		String,
		Math,
		DateTime,
		FileSystem,
		Information,
		Interaction,
		Array,
		Financial,
		Miscellaneous
	} //end enum

} //end namespace
