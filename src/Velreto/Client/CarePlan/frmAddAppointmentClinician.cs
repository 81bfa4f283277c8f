using System;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// frmAddAppointment for the clinician calendar: the resident is given (ClientID, EpisodeID,
    /// name and number) rather than taken from ClientContext.
    /// </summary>
    public class frmAddAppointmentClinician : frmAddAppointment
    {
        public void Initialize(int ClientID, int EpisodeID, string ResidentName, string ResidentNumber, int ResidentAppointmentID, DateTime AppointmentDateTime, int Duration, int RecordStatus, int ClinicianID, int xCPDisciplineID, string Notes, string CreateUser, string ModifyUser, DateTime CreateDate, DateTime ModifyDate)
        {
            this.ClientID = ClientID;
            this.EpisodeID = EpisodeID;
            lblResident.Text = ClientID == 0 ? "" : ResidentName + " (" + ResidentNumber + ")";
            Initialize(ResidentAppointmentID, AppointmentDateTime, Duration, RecordStatus, ClinicianID, xCPDisciplineID, Notes, CreateUser, ModifyUser, CreateDate, ModifyDate);
        }
    }
}
