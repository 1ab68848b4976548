/*
 * Plain data record for one VBA constant, with a declaration-style text form.
 */
namespace LanneVel.Core;

public class VBAConstant
{
    public string Name { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public VBAConstantCategory Category { get; set; }
    public VBAHostApplication OriginHost { get; set; }

    public override string ToString()
    {
        // Name "A", Type "Long" and Value "1" give "A As Long = 1"; unset parts print as empty
        // text, not null.
        return $"{Name} As {Type} = {Value}";
    }
}
