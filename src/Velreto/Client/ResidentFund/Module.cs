namespace Velreto.Client.ResidentFund
{
    /// <summary>
    /// File subsections the fund screens file their posted reports under (FormFileUpload's
    /// xFileSubsectionID): fiscal reports, as the batch post report is filed (25).
    /// </summary>
    public class Module
    {
        public const int FiscalReport = 25;
    }
}
