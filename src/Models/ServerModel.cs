/*
 * Describes a database server target: a generated id, server and display names, an authentication
 * kind with login and password, a number and a connection string. Most properties go through the
 * base class's GetProperty/SetProperty. Connection is the exception and is backed by a plain
 * field. The constructor sets the strings to empty and defaults authentication to SQLSERVER.
 * CheckInputIsNotEmpty checks the two name fields, and SetEditedServer passes the whole object to
 * Helper.ServerHelper2.RemoteSave.
 */
using System;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.BaseTypes;

namespace Valvovo.ReplicationCore.Models
{
    public class ServerModel : ModelBaseNotifier
    {
        public Guid ServerId
        {
            get { return GetProperty(() => ServerId); }
            set { SetProperty(() => ServerId, value); }
        }

        public string ServerName
        {
            get { return GetProperty(() => ServerName); }
            set { SetProperty(() => ServerName, value); }
        }

        public string DisplayName
        {
            get { return GetProperty(() => DisplayName); }
            set { SetProperty(() => DisplayName, value); }
        }

        public enum DbAuthenType
        {
            WINDOWS, SQLSERVER
        }

        public DbAuthenType DbAuthen
        {
            get { return GetProperty(() => DbAuthen); }
            set { SetProperty(() => DbAuthen, value); }
        }

        public string ServerLogin
        {
            get { return GetProperty(() => ServerLogin); }
            set { SetProperty(() => ServerLogin, value); }
        }

        public string ServerPassword
        {
            get { return GetProperty(() => ServerPassword); }
            set { SetProperty(() => ServerPassword, value); }
        }

        public long Number
        {
            get { return GetProperty(() => Number); }
            set { SetProperty(() => Number, value); }
        }

        /// <summary>
        /// Connection skips GetProperty/SetProperty and keeps its value directly in this field.
        /// </summary>
        private string _connection;

        public string Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }


        public ServerModel()
        {
            ServerId = Guid.NewGuid();
            ServerName = string.Empty;
            DisplayName = string.Empty; 
            DbAuthen = DbAuthenType.SQLSERVER;
            ServerLogin = string.Empty; 
            ServerPassword = string.Empty;
            Connection = string.Empty;
        }

        public bool CheckInputIsNotEmpty()
        {
            // A name that is null, empty or only whitespace fails. Each check passes the
            // "FieldIsRequired" message and the property name to IsValid.
            bool isValidServerName = IsValid(!string.IsNullOrWhiteSpace(ServerName), Localizer.GetString("FieldIsRequired"), "ServerName");
            bool isValidDisplayName = IsValid(!string.IsNullOrWhiteSpace(DisplayName), Localizer.GetString("FieldIsRequired"), "DisplayName");
            // Both IsValid calls have already run before this line, so a failing ServerName does
            // not skip the DisplayName check. The && only joins two booleans that are already
            // computed.
            return isValidServerName && isValidDisplayName;
        }

        public bool SetEditedServer()
        {
            // Returns whatever RemoteSave reports for this instance. This method does not call
            // CheckInputIsNotEmpty itself.
            return Helper.ServerHelper2.RemoteSave(this);
        }
    }
}
