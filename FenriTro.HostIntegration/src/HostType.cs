namespace FenriTro.HostIntegration
{
    /// <summary>The host whose VBE an adapter manages.</summary>
    public enum HostType
    {
        Excel,
        Access,
        PowerPoint,
        Vbe
    }
}
