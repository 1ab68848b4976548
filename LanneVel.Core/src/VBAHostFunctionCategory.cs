/*
 * Groups host functions by Office application and area; every member except SharedOffice starts
 * with its host's name.
 */
namespace LanneVel.Core {

	public enum VBAHostFunctionCategory {
		AccessDomain,
		AccessDatabase,
		AccessUI,
		ExcelWorksheet,
		ExcelRange,
		ExcelChart,
		ExcelWorkbook,
		WordDocument,
		WordFind,
		WordMailMerge,
		PowerPointPresentation,
		OutlookItems,
		SharedOffice
	} //end enum

} //end namespace
