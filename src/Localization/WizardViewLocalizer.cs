using DevExpress.Xpf.Controls;

namespace Valvovo.ReplicationCore.Localization
{
	internal sealed class WizardViewLocalizer : WizardLocalizer
	{
		protected override void PopulateStringTable()
		{
			AddString(WizardStringId.CancelButton, Valvovo.Net.Localization.Localizer.GetString("Cancel", (string)null));
			AddString(WizardStringId.FinishButton, Valvovo.Net.Localization.Localizer.GetString("WizardFinishButtonText", (string)null));
			AddString(WizardStringId.NextButton, Valvovo.Net.Localization.Localizer.GetString("Next", (string)null));
			AddString(WizardStringId.PreviousButton, Valvovo.Net.Localization.Localizer.GetString("Previous", (string)null));
		}
	}
}
