namespace Velreto.Client.CarePlan
{
    /// <summary>The clinician calendar's day view: frmResidentDayView over the clinician's appointments.</summary>
    public class frmClinicianDayView : frmResidentDayView
    {
    }
}
