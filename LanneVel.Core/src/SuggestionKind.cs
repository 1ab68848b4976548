namespace LanneVel.Core {

	/// <summary>
	/// The kind of a completion suggestion; VBAContextMenuProvider maps each VBASymbolType to one
	/// of these and falls back to Text.
	/// </summary>
	public enum SuggestionKind {
		Function,
		Method,
		Variable,
		Constant,
		Property,
		Class,
		Enum,
		EnumMember,
		Event,
		Interface,
		Text,
		Keyword
	} //end enum

} //end namespace
