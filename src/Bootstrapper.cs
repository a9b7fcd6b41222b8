/*
 * Prepares shared UI state: registers the localized string source, applies the theme name from App
 * to DevExpress, and installs a custom wizard localizer for wizard controls.
 */
using Valvovo.Net;
using Valvovo.Net.Localization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Controls;
using Valvovo.ReplicationCore.Localization;

namespace Valvovo.ReplicationCore {
	public static class Bootstrapper {
		/// <summary>
		/// The theme name and wizard localizer are global static settings, so windows created after
		/// this call use them.
		/// </summary>
		public static void Initialize() {
			Localizer.AddResource(StringResources.Source);
			InitThemOptions();
			InitWizardLocalizer();
		}

		private static void InitThemOptions() {
			ApplicationThemeHelper.ApplicationThemeName = App.ThemeName;
        }

		/// <summary>
		/// Wizard bar localizer implementation
		/// </summary>
		private static void InitWizardLocalizer() {
			DevExpress.Xpf.Controls.WizardLocalizer.Active = new WizardViewLocalizer();
		}
	}
}
