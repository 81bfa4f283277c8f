/*
 * Declares enums for dashboard area types, assignment sections, sizes, edit actions and menu
 * orientation. Only DashboardSizes sets explicit values, from 1 to 3; the others number from zero
 * in declaration order.
 */
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    public enum AreaType 
    { 
        NotSet, 
        Chart,
        DrawingElement
    }
    public enum DashboardAssignmentSection
    {
        NotSet, 
        MainResidentChart, 
        InsideResidentChart, 
        MDS, 
        RIB,
        Facility, 
        ClinicalSummaries, 
        Orders,
        MDS3
    }
    public enum DashboardSizes 
    {
	    Small = 1,
	    Medium = 2,
	    Large = 3
    }
    public enum EditAction
    {
        NoChange,
        Add,
        Update,
        Delete
    }
    public enum MenuOrientation
    {
        Horizontal,
        Vertical
    }
}// end of enums
