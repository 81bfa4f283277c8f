namespace Velreto.Client.Common
{
    /// <summary>
    /// Who holds a process (a fund batch, an interest batch): the Process a screen asks for when it
    /// takes a batch (Activate: take it unless another user has it; None: take it over) and what the
    /// server answers (inuse: another user has it). The interest batch screen passes the same values
    /// as plain numbers (0, 1; -2).
    /// </summary>
    public class Audit
    {
        public enum Process
        {
            Activate = 0,
            None = 1
        }

        public enum AuditReturn
        {
            inuse = -2
        }
    }
}
