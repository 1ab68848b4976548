namespace LanneVel.Core {

	/// <summary>
	/// None is the zero value, so the default holds no Binary, Text or Database mode.
	/// </summary>
	public enum VBAOptionCompareMode {
		None,
		Binary,
		Text,
		Database
	} //end enum

} //end namespace
