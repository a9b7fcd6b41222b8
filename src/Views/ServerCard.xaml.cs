/*
 * Code-behind for the server card window; it only binds a ServerCardViewModel, created with this
 * window, as the data context.
 */
using Valvovo.ReplicationCore.ViewModel;
using DevExpress.Xpf.Core;

namespace Valvovo.ReplicationCore.Views
{
    /// <summary>
    /// Interaction logic for ServerCard.xaml
    /// </summary>
    public partial class ServerCard : DXWindow
    {
        public ServerCard()
        {
            InitializeComponent();
            DataContext = new ServerCardViewModel(this);

        }



    }
}
