namespace LanneVel.Core {

	/// <summary>
	/// Variable is the zero value; members take implicit values from their order.
	/// </summary>
	public enum VBASymbolType {
		Variable,
		Constant,
		Function,
		Sub,
		Property,
		Parameter,
		Type,
		Enum,
		EnumMember,
		Event,
		Implements
	} //end enum

} //end namespace
