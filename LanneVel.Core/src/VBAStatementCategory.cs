/*
 * Eleven categories for grouping VBA statements, from declarations to event handling.
 */
namespace LanneVel.Core {

	public enum VBAStatementCategory {
		Declaration,
		ControlFlow,
		ErrorHandling,
		FileIO,
		Object,
		Array,
		Procedure,
		Module,
		Application,
		Miscellaneous,
		EventHandling
	} //end enum

} //end namespace
