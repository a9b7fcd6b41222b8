// Stand-in for DevExpress WPF (DevExpress.Xpf.Controls): the real library is not available here. Only the members this module calls.
using System.Collections.Generic;

namespace DevExpress.Xpf.Controls
{
    /// <summary>
    /// Supplies the texts of the Wizard buttons. A subclass fills the table in PopulateStringTable (called once,
    /// on the first read); a text it leaves out falls back to the English default.
    /// </summary>
    public abstract class WizardLocalizer
    {
        private static WizardLocalizer active;

        private readonly Dictionary<WizardStringId, string> strings = new Dictionary<WizardStringId, string>();
        private readonly object sync = new object();
        private bool populated;

        /// <summary>
        /// The localizer the wizards use; the English default until one is set (setting null restores the default).
        /// </summary>
        public static WizardLocalizer Active
        {
            get { return active ?? DefaultWizardLocalizer.Instance; }
            set { active = value; }
        }

        /// <summary>
        /// Fills the table of texts through AddString.
        /// </summary>
        protected abstract void PopulateStringTable();

        /// <summary>
        /// Puts the text for the id into the table.
        /// </summary>
        protected void AddString(WizardStringId id, string value)
        {
            lock (sync)
            {
                strings[id] = value;
            }
        }

        /// <summary>
        /// The text for the id.
        /// </summary>
        public string GetLocalizedString(WizardStringId id)
        {
            lock (sync)
            {
                if (!populated)
                {
                    populated = true;
                    PopulateStringTable();
                }
                string value;
                if (strings.TryGetValue(id, out value) && value != null)
                {
                    return value;
                }
            }
            return GetDefaultString(id);
        }

        private static string GetDefaultString(WizardStringId id)
        {
            switch (id)
            {
                case WizardStringId.CancelButton:
                    return "Cancel";
                case WizardStringId.FinishButton:
                    return "Finish";
                case WizardStringId.NextButton:
                    return "Next";
                case WizardStringId.PreviousButton:
                    return "Back";
                default:
                    return id.ToString();
            }
        }

        private sealed class DefaultWizardLocalizer : WizardLocalizer
        {
            public static readonly DefaultWizardLocalizer Instance = new DefaultWizardLocalizer();

            protected override void PopulateStringTable()
            {
                foreach (WizardStringId id in new[] { WizardStringId.CancelButton, WizardStringId.FinishButton, WizardStringId.NextButton, WizardStringId.PreviousButton })
                {
                    AddString(id, GetDefaultString(id));
                }
            }
        }
    }
}
