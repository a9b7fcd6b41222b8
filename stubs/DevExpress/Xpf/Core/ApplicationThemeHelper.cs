// Stand-in for DevExpress WPF (DevExpress.Xpf.Core): the real library is not available here. Only the members this module calls.
namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// Holds the name of the theme the application uses. The real library's theme assemblies are not here,
    /// so the name is kept for the callers that read it back, but no theme is applied.
    /// </summary>
    public static class ApplicationThemeHelper
    {
        private static string applicationThemeName = "Office2013";

        /// <summary>
        /// The theme name; never null (null is kept as an empty name).
        /// </summary>
        public static string ApplicationThemeName
        {
            get { return applicationThemeName; }
            set { applicationThemeName = value ?? string.Empty; }
        }
    }
}
