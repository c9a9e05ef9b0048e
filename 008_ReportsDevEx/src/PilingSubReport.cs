namespace Reports_DevEx
{
    /// <summary>Piling revenues, laid out as the pole revenues.</summary>
    public class PilingSubReport : PoleSubReport
    {
        public PilingSubReport() : base("Pilings") { }
    }
}
