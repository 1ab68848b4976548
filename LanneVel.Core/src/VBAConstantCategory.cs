/*
 * Lists fifteen categories for grouping VBA constants, including host object-model, database and
 * key-code groups.
 */
namespace LanneVel.Core {

	public enum VBAConstantCategory {
		String,
		Color,
		Comparison,
		DateFormat,
		FileAttribute,
		Form,
		Miscellaneous,
		VarType,
		Error,
		System,
		Directory,
		Calendar,
		HostObjectModel,
		Database,
		KeyCode
	} //end enum

} //end namespace
