namespace Velreto.Client.Common
{
    /// <summary>
    /// A page of the global setup screens (PanelEMRGlobalRequirements): the host loads the page
    /// through Initialize and asks EditMode before leaving it.
    /// </summary>
    public interface iGlobalSetup
    {
        bool EditMode { get; }
        void Initialize();
    }
}
