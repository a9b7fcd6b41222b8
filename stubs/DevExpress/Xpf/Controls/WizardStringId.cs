// Stand-in for DevExpress WPF (DevExpress.Xpf.Controls): the real library is not available here. Only the members this module calls.
namespace DevExpress.Xpf.Controls
{
    /// <summary>
    /// The texts of a Wizard that a WizardLocalizer supplies.
    /// </summary>
    public enum WizardStringId
    {
        CancelButton,
        FinishButton,
        NextButton,
        PreviousButton
    }
}
