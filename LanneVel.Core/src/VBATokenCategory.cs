namespace LanneVel.Core {

	/// <summary>
	/// Unknown is the zero value, so an unclassified token defaults to Unknown.
	/// </summary>
	public enum VBATokenCategory {
		Unknown,
		Identifier,
		Keyword,
		Literal,
		Operator,
		Comment,
		Whitespace,
		Punctuation
	} //end enum

} //end namespace
