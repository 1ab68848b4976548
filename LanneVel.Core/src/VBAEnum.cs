using System.Collections.Generic;

namespace LanneVel.Core;

/// <summary>
/// A built-in VBA enumeration from VBAEnumsCatalog. User-declared enums are modelled separately
/// by the semantic analysis.
/// </summary>
public class VBAEnum
{
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public VBAEnumCategory Category { get; set; }
    public List<VBAEnumMember> Members { get; set; } = new List<VBAEnumMember>();
}

/// <summary>
/// One member of a built-in enumeration; several members may share a value.
/// </summary>
public class VBAEnumMember
{
    public string Name { get; set; } = string.Empty;
    public long Value { get; set; }
    public string Description { get; set; } = string.Empty;
}
