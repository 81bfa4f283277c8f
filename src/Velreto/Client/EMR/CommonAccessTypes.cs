namespace Velreto.Client.EMR
{
    /// <summary>
    /// The access level PanelEMRGlobalRequirements compares SecurityContext.CheckAccess with: a tab
    /// (and the panel) stays only with full access, which CheckAccess reports as 2.
    /// </summary>
    public enum CommonAccessTypes
    {
        FULL = 2
    }
}
