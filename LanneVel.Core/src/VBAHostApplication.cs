using System;

namespace LanneVel.Core {

	/// <summary>
	/// Identifies an Office host application. Used to gate host-specific catalog
	/// functions, constants, enums, and object models so the classifier can accept
	/// them cleanly when the host is active and reject them elsewhere.
	/// </summary>
	[Flags]
	public enum VBAHostApplication {
		/// <summary>
		/// Zero so it can mean no host; a flags test against None is always true.
		/// </summary>
		None = 0,
		/// <summary>
		/// The VBA library itself, host-independent: its constants leave OriginHost at None.
		/// </summary>
		VBA = None,
		Access = 1 << 0,
		Excel = 1 << 1,
		Word = 1 << 2,
		PowerPoint = 1 << 3,
		Outlook = 1 << 4,
		/// <summary>
		/// Each host owns one bit so hosts combine; extend this mask when adding a host.
		/// </summary>
		AllHosts = Access | Excel | Word | PowerPoint | Outlook
	} //end enum

} //end namespace
