// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls
{
    public enum RadGridViewBeginEditMode
    {
        BeginEditOnEnter,
        BeginEditOnKeystroke,
        BeginEditOnKeystrokeOrF2,
        BeginEditProgrammatically
    }
}
