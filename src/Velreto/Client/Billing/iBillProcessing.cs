/// <summary>
/// A process billing screen that PanelProcessBillingTabbed hosts on one of its tabs: the host
/// loads it when its tab is chosen and asks it before leaving whether it is being edited.
/// </summary>
public interface iBillProcessing
{
    bool EditMode { get; }
    bool Initialize();
}
