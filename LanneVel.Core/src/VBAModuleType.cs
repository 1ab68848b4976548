namespace LanneVel.Core {

	/// <summary>
	/// StandardModule is the zero value, so an unset or default field reads as StandardModule,
	/// never Unknown.
	/// </summary>
	public enum VBAModuleType {

		/// <summary>
		/// Standard module (.bas)
		/// </summary>
		StandardModule,

		/// <summary>
		/// Class module (.cls)
		/// </summary>
		ClassModule,

		/// <summary>
		/// User form module (.frm)
		/// </summary>
		FormModule,

		/// <summary>
		/// Document module (e.g., Sheet1, ThisWorkbook)
		/// </summary>
		DocumentModule,

		/// <summary>
		/// Module type could not be determined
		/// </summary>
		Unknown,

		/// <summary>
		/// Access report code-behind module
		/// </summary>
		ReportModule

	} //end enum

} //end namespace
