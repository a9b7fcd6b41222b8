// Stand-in for the Valvovo.Net host framework (Valvovo.Net): the real framework is not available here. Only the members this module calls.
using System;
using Microsoft.Data.SqlClient;
using System.Reflection;

namespace Valvovo.Net
{
    /// <summary>
    /// The host's database creator: makes an empty company database on a SQL Server.
    /// </summary>
    public class ValvovoDataBaseCreator
    {
        private const int CreateTimeoutSeconds = 600;

        /// <summary>
        /// Creates the database named by the store file's DataBaseName on the server named by its ServerName,
        /// logging in as the open company file does (Windows authentication when App.FileInfo.ServerPassword is null).
        /// The store file is the module's ValvovoStoreFile, read through its public ServerName and DataBaseName properties.
        /// </summary>
        public void CreateDataBase(object storeFile)
        {
            if (storeFile == null)
            {
                throw new ArgumentNullException(nameof(storeFile));
            }
            string serverName = ReadString(storeFile, "ServerName");
            string dataBaseName = ReadString(storeFile, "DataBaseName");
            if (string.IsNullOrWhiteSpace(serverName))
            {
                throw new ArgumentException("The store file names no server.", nameof(storeFile));
            }
            if (string.IsNullOrWhiteSpace(dataBaseName))
            {
                throw new ArgumentException("The store file names no database.", nameof(storeFile));
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = serverName;
            builder.InitialCatalog = "master";
            builder.Encrypt = false;
            if (App.FileInfo.ServerPassword == null)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = App.FileInfo.ServerLoginName ?? string.Empty;
                builder.Password = App.FileInfo.ServerPassword;
            }

            using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
            {
                connection.Open();
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE DATABASE " + QuoteName(dataBaseName);
                    command.CommandTimeout = CreateTimeoutSeconds;
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string ReadString(object storeFile, string propertyName)
        {
            PropertyInfo property = storeFile.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
            {
                throw new ArgumentException("The store file has no " + propertyName + " property.", nameof(storeFile));
            }
            object value = property.GetValue(storeFile);
            return value == null ? null : value.ToString();
        }

        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
