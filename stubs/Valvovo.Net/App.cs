// Stand-in for the Valvovo.Net host framework (Valvovo.Net.App): the real framework is not available here. Only the members this module calls.
using System.Data.Common;
using System.Globalization;
using System.Windows;
using Valvovo.Net.Data;

namespace Valvovo.Net
{
    /// <summary>
    /// The host application: the open company file and the user's display options.
    /// The options (ribbon style, touch mode, theme) live in the host's option store, ValvovoDb.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// The option key of the ribbon style.
        /// </summary>
        public const string RibbonStyleKey = "RibbonStyle";

        /// <summary>
        /// The option key of the touch mode ("True" or "False").
        /// </summary>
        public const string IsTouchEnabledKey = "IsTouchEnabled";

        private const string ThemeNameKey = "ThemeName";
        private const string DefaultThemeName = "Office2013";
        private const string DefaultRibbonStyle = "Office2010";
        private const string TouchSuffix = "Touch";

        /// <summary>
        /// The direction of the user interface: right to left when the UI culture is written right to left.
        /// </summary>
        public static FlowDirection Direction
        {
            get
            {
                return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            }
        }

        /// <summary>
        /// The theme the user chose, with the "Touch" suffix while the touch mode is on.
        /// </summary>
        public static string ThemeName
        {
            get
            {
                string theme = ValvovoDb.GetOption(ThemeNameKey, DefaultThemeName).Replace(TouchSuffix, string.Empty);
                return IsTouchEnabled ? theme + TouchSuffix : theme;
            }
        }

        /// <summary>
        /// Whether the touch mode is on.
        /// </summary>
        public static bool IsTouchEnabled
        {
            get
            {
                bool enabled;
                return bool.TryParse(ValvovoDb.GetOption(IsTouchEnabledKey, bool.FalseString), out enabled) && enabled;
            }
            set
            {
                ValvovoDb.AddOption(IsTouchEnabledKey, value ? bool.TrueString : bool.FalseString);
            }
        }

        /// <summary>
        /// The name of the ribbon style (a DevExpress RibbonStyle name).
        /// </summary>
        public static string RibbonStyle
        {
            get
            {
                return ValvovoDb.GetOption(RibbonStyleKey, DefaultRibbonStyle);
            }
            set
            {
                ValvovoDb.AddOption(RibbonStyleKey, value);
            }
        }

        /// <summary>
        /// The open company file: its database and how to reach its server.
        /// </summary>
        public static class FileInfo
        {
            public static string ServerName { get; set; }

            public static string DatabaseName { get; set; }

            public static string FileName { get; set; }

            public static string ServerLoginName { get; set; }

            /// <summary>
            /// The SQL Server password; null means Windows (integrated) authentication.
            /// </summary>
            public static string ServerPassword { get; set; }

            /// <summary>
            /// The connection string of the file's database, in SqlClient syntax, unencrypted as SMO's strings are.
            /// </summary>
            public static string ConnectionString
            {
                get
                {
                    DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                    builder.Add("Data Source", ServerName ?? string.Empty);
                    builder.Add("Initial Catalog", DatabaseName ?? string.Empty);
                    builder.Add("Encrypt", "False");
                    if (ServerPassword == null)
                    {
                        builder.Add("Integrated Security", "True");
                    }
                    else
                    {
                        builder.Add("User ID", ServerLoginName ?? string.Empty);
                        builder.Add("Password", ServerPassword);
                    }
                    return builder.ConnectionString;
                }
            }
        }
    }
}
