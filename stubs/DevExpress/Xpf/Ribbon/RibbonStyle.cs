// Stand-in for DevExpress WPF (DevExpress.Xpf.Ribbon): the real library is not available here. Only the members this module calls.
namespace DevExpress.Xpf.Ribbon
{
    /// <summary>
    /// The looks a ribbon can take.
    /// </summary>
    public enum RibbonStyle
    {
        Office2010,
        OfficeSlim,
        TabletOffice
    }
}
