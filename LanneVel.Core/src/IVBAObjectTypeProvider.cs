namespace LanneVel.Core {

	/// <summary>
	/// Allows a host (e.g., LanneVel) to supply object-model knowledge
	/// for identifier classification in VBA reference mode.
	///
	/// The core package has zero dependency on interop DLLs — providers in
	/// separate companion packages bridge the object models.
	/// </summary>
	public interface IVBAObjectTypeProvider {

		/// <summary>
		/// Resolves an identifier name to a known VBA object type.
		/// Returns false if the name is not recognized.
		/// </summary>
		bool TryResolve (string typeName, out VBAObjectType type);

	} //end interface

} //end namespace
