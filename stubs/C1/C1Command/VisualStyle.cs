// Stand-in for ComponentOne (C1.Win.C1Command.VisualStyle): only the members this project calls; see README.
namespace C1.Win.C1Command
{
    public enum VisualStyle
    {
        Custom,
        Office2010Blue
    }
}
