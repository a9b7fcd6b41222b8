/*
 * Edits a single SQL server record on a card. It loads the list of available servers in the
 * background, validates the entered server, creates a linked server and its login when needed, and
 * saves, updates or deletes the record through ServerHelper2. Assigning Server attaches a handler
 * that marks the card dirty on any property change. Both the insert path and the update path build
 * the linked server instance name by joining ServerName and Server.Number, and they set
 * Server.Connection to that name before saving.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Design.Serialization;
using System.Data.Sql;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Valvovo.ReplicationCore.BaseTypes;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Properties;
using Valvovo.Net.Interop;
using Valvovo.ReplicationCore.Models;
using Valvovo.Net.Localization;
using Microsoft.SqlServer.Management.Common;


namespace Valvovo.ReplicationCore.ViewModel
{
    public class ServerCardViewModel : ValvovoCard
    {
        public ServerCardViewModel(DevExpress.Xpf.Core.DXWindow window)
            : base(window, "serverconnections")
        {
            // This call is not awaited, so the constructor returns before the server list is
            // filled.
            GetAsyncAvaliableConnection();
        }

        /// <summary>
        /// Because this is async void, the caller cannot await it or catch its exceptions. The
        /// cursor is set back to Arrow only after the list has loaded.
        /// </summary>
        public async void GetAsyncAvaliableConnection()
        {
            // Run method from Task Parallel Library (TPL).
            await Task.Run(() => FillAvaliableConnection());
             ComboServerCursor = "Arrow";
        }

        /// <summary>
        /// Name is a plain field, so setting it raises no property change.
        /// </summary>
        string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
            }
        }

        public ServerModel Server
        {
            get { return GetProperty(() => Server); }
            private set
            {
                SetProperty(() => Server, value);
                // Each new model gets its own handler, so editing any of its properties sets
                // IsDirty to true.
                value.PropertyChanged += (sender, e) => IsDirty = true;
            }
        }

        public string ComboServerCursor
        {
            get { return GetProperty(() => ComboServerCursor); }
            private set { SetProperty(() => ComboServerCursor, value); }

        }
        public ObservableCollection<string> AvaliableConnection
        {
            get { return GetProperty(() => AvaliableConnection); }
            private set { SetProperty(() => AvaliableConnection, value); }
        }

        public bool IsValid()
        {
            bool isValidServerName = Server.IsValid(!string.IsNullOrWhiteSpace(Server.ServerName), Localizer.GetString(LayoutSr.ServerCardFields), LayoutSr.ServerName);
            // Both field checks run before either result is tested, so the display name is
            // validated even when the server name is empty.
            bool isValidDisplayName = Server.IsValid(!string.IsNullOrWhiteSpace(Server.DisplayName), Localizer.GetString(LayoutSr.ServerCardFields), LayoutSr.DisplayName);
            if (!isValidServerName || !isValidDisplayName)
            {
                return false;
            }
            // After the required fields pass, the live connection is tested first, then duplicate
            // server names and display names are looked up, each lookup excluding this record's
            // ServerId. The first failed check shows its message and stops validation.
            if (!ServerHelper2.TestConnection(Server))
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(LayoutSr.SqlServerAuthOnly));
                return false;  
            }

            if (ServerHelper2.GetServerByName(Server.ServerName, Server.ServerId)!=null)
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(LayoutSr.DuplicateServerName));
                return false;
            }

            if (!ServerHelper2.IsServerNameAvailable(Server.DisplayName, Server.ServerId))
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(LayoutSr.DuplicateDisplayName));
                return false;
            }
            return true;
        }

        public override void DoClose()
        {
        }

        public override void DoDelete()
        {
            // Deletion runs only when CheckSubscriber with the "%" pattern returns false for this
            // server and the card's Number is not 1. Otherwise the dependent-on-replication error
            // is shown.
            if (!SubscriberHelper.CheckSubscriber("%", Server.ServerName) && Number != 1)
            {
                LinkedServer LinkedServer=new LinkedServer();
                LinkedServer.ServerName = Server.ServerName;
                // For example, ServerName "SQL01" with Server.Number 2 gives the instance name
                // "SQL012".
                LinkedServer.InstanceName = Server.ServerName + Server.Number.ToString();
                LinkedServerHelper.DeleteLinkedServer(LinkedServer);

                // The linked server is dropped before the record is deleted, and the success
                // message appears only when Delete returns true.
                if (ServerHelper2.Delete(Server))
                {
                    ValvovoMessageBox.InfoBox(Localizer.GetString(LayoutSr.ServerCardDeleteSuccess));
                }
            }
            else
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(LayoutSr.ServerDependedOnReplication));
            }

        }


        public override void DoInsert()
        {
            if (IsValid())
            {
                    LinkedServer LinkedServer = new LinkedServer();
                    LinkedServer.ServerName = Server.ServerName;
                    LinkedServer.InstanceName = Server.ServerName + Server.Number.ToString();


                    // When CheckLinkedServer returns true, a linked server is added. If that
                    // succeeds, a login is created for it from the server's login and password.
                    // Otherwise only the instance name is recorded.
                    if (LinkedServerHelper.CheckLinkedServer(LinkedServer))
                    {
                        var isAdded = LinkedServerHelper.AddLinkedServer(LinkedServer);
                        if (isAdded)
                        {
                            // Connection is set before saving, so the stored record names the
                            // linked server instance.
                            Server.Connection = LinkedServer.InstanceName;
                            LinkedServerLogin linkedServerLogin = new LinkedServerLogin();
                            linkedServerLogin.InstanceName = LinkedServer.InstanceName;
                            linkedServerLogin.UserName = Server.ServerLogin;
                            linkedServerLogin.Password = Server.ServerPassword;
                            LinkedServerHelper.AddLinkedServerLogin(linkedServerLogin);
                        }
                    }
                    else
                    {
                        Server.Connection = LinkedServer.InstanceName;
                    }

                    if (ServerHelper2.Save(Server))
                    {
                        IsDirty = false;
                        ValvovoMessageBox.InfoBox(Localizer.GetString(LayoutSr.ServerCardSaveRecord));
                    }
                    // New() is called whether or not Save succeeded.
                    New();
                
            }
        }

        public override void DoNew()
        {
            Server = new ServerModel();
        }

        public override void DoUpdate()
        {
            if (IsValid())
            {
                LinkedServer LinkedServer=new LinkedServer();
                LinkedServer.ServerName = Server.ServerName;
                LinkedServer.InstanceName = Server.ServerName + Server.Number.ToString();


                // Follows the same linked server steps as DoInsert, but saves through RemoteSave
                // and keeps the current record loaded.
                if (LinkedServerHelper.CheckLinkedServer(LinkedServer))
                {
                    var isAdded = LinkedServerHelper.AddLinkedServer(LinkedServer);
                    if (isAdded)
                    {
                        Server.Connection = LinkedServer.InstanceName;
                        LinkedServerLogin linkedServerLogin=new LinkedServerLogin();
                        linkedServerLogin.InstanceName = LinkedServer.InstanceName;
                        linkedServerLogin.UserName = Server.ServerLogin;
                        linkedServerLogin.Password = Server.ServerPassword;
                        LinkedServerHelper.AddLinkedServerLogin(linkedServerLogin);
                    }
                }
                else
                {
                    Server.Connection = LinkedServer.InstanceName;
                }

                

                if (ServerHelper2.RemoteSave(Server))
                {
                    IsDirty = false;
                    ValvovoMessageBox.InfoBox(Localizer.GetString(LayoutSr.ServerCardDeleteSuccess));
                }
            }
        }

        public override void GetCurrentRec(Guid Rec)
        {
            // Replacing Server attaches a dirty-tracking handler to the loaded model.
            Server = ServerHelper2.GetServer(Rec);
        }
        ObservableCollection<string> FillAvaliableConnection()
        {
            
            // Runs on a worker thread through Task.Run. It assigns AvaliableConnection itself, and
            // the awaiting caller does not use the returned value.
            return AvaliableConnection= new ObservableCollection<string>(ServerHelper2.GetLocalDataBaseList());
            
        }

    }
}
