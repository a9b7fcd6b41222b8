/*
 * Fills the DevExpress wizard's Cancel, Finish, Next and Previous button captions with strings
 * looked up from the application's localization resources.
 */
using DevExpress.Xpf.Controls;

namespace Valvovo.ReplicationCore.Localization
{
	internal sealed class WizardViewLocalizer : WizardLocalizer
	{
		protected override void PopulateStringTable()
		{
			AddString(WizardStringId.CancelButton, Valvovo.Net.Localization.Localizer.GetString("Cancel", null));
			// Finish uses a wizard-specific resource key, while the other three buttons reuse
			// generic keys.
			AddString(WizardStringId.FinishButton, Valvovo.Net.Localization.Localizer.GetString("WizardFinishButtonText", null));
			AddString(WizardStringId.NextButton, Valvovo.Net.Localization.Localizer.GetString("Next", null));
			AddString(WizardStringId.PreviousButton, Valvovo.Net.Localization.Localizer.GetString("Previous", null));
		}
	}
}
