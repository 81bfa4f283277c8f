namespace Velreto.Client.MDS3
{
    /// <summary>
    /// The new assessment wizard run for a correction (modification or inactivation) of a submitted
    /// assessment: pnlNewAssessmentWizard switches to its correction behaviour for this type.
    /// </summary>
    public class pnlCorrectionWizard : pnlNewAssessmentWizard
    {
    }
}
