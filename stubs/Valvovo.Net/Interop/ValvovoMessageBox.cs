// Stand-in for the Valvovo.Net host framework (Valvovo.Net.Interop): the real framework is not available here. Only the members this module calls.
using System.Windows;

namespace Valvovo.Net.Interop
{
    /// <summary>
    /// The host's message boxes: WPF message boxes over the active window, read right to left when the UI is.
    /// </summary>
    public static class ValvovoMessageBox
    {
        /// <summary>
        /// Shows an error with an OK button.
        /// </summary>
        public static void ErrOk(string message)
        {
            Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Shows a piece of information with an OK button.
        /// </summary>
        public static void InfoBox(string message)
        {
            Show(message, "Information", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Shows a warning that asks Yes or No, and gives the answer.
        /// </summary>
        public static MessageBoxResult WarnYesNo(string message)
        {
            return Show(message, "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Asks whether to quit; true when the user says Yes.
        /// </summary>
        public static bool CheckExit(string message)
        {
            return Ask(message);
        }

        /// <summary>
        /// Asks whether to save the new record; true when the user says Yes.
        /// </summary>
        public static bool CheckSave()
        {
            return Ask("Save this record?");
        }

        /// <summary>
        /// Asks whether to save the changes to the record; true when the user says Yes.
        /// </summary>
        public static bool CheckModify()
        {
            return Ask("Save the changes to this record?");
        }

        /// <summary>
        /// Asks whether to delete the record; true when the user says Yes.
        /// </summary>
        public static bool CheckDelete()
        {
            return Ask("Delete this record?");
        }

        /// <summary>
        /// Asks whether to leave a record whose changes are not saved; true when the user says Yes.
        /// </summary>
        public static bool CheckNavigate()
        {
            return Ask("The changes to this record are not saved. Leave it anyway?");
        }

        /// <summary>
        /// Asks whether to drop the changes that are not saved; true when the user says Yes.
        /// </summary>
        public static bool CheckCancel()
        {
            return Ask("The changes to this record are not saved. Drop them?");
        }

        private static bool Ask(string message)
        {
            return Show(message, "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        private static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            MessageBoxOptions options = App.Direction == FlowDirection.RightToLeft
                ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
                : MessageBoxOptions.None;
            MessageBoxResult defaultResult = button == MessageBoxButton.YesNo ? MessageBoxResult.No : MessageBoxResult.OK;
            Window owner = FindOwner();
            if (owner != null)
            {
                return MessageBox.Show(owner, message ?? string.Empty, caption, button, image, defaultResult, options);
            }
            return MessageBox.Show(message ?? string.Empty, caption, button, image, defaultResult, options);
        }

        private static Window FindOwner()
        {
            Application application = Application.Current;
            if (application == null || !application.Dispatcher.CheckAccess())
            {
                return null;
            }
            foreach (Window window in application.Windows)
            {
                if (window.IsActive)
                {
                    return window;
                }
            }
            return application.MainWindow;
        }
    }
}
