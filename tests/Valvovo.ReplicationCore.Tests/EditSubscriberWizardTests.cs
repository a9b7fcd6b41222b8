using System.ComponentModel;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel;
using Valvovo.ReplicationCore.ViewModel.Messages;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    // App.FileInfo points at a missing server (HostStart).
    public class EditSubscriberWizardTests
    {
        // A node whose article is no publication gives the edit wizard no package to save.
        [Fact]
        public void EditWizardWithoutAPackageDoesNotFinish()
        {
            var wizard = new EditSubsecriperWizardViewModel(new JobNodeMessage { NodeType = TreeNodeType.MainPublisher, PublisherDb = Net.App.FileInfo.DatabaseName });
            var finish = new CancelEventArgs();

            // The handler is called directly, with a null sender.
            wizard.wizardFinish(null, finish);

            Assert.Empty(wizard.Subscriper.Packages);
            // A cancelled finish keeps the wizard open, so nothing is saved without a package.
            Assert.True(finish.Cancel);
        }
    }
}
