/*
 * Contract for a form keyed by MDSID that exposes its list of sections, is set up through
 * Initialize, reports edit mode, and raises SectionSelected.
 */
using System.Collections.Generic;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    public interface iMDS3Form
    {
        int MDSID { get; set; }
        List<MDS3SectionBase> Sections { get; }

        bool Initialize(int pMDSID, int pCorrectionOfID, int pFormTypeID, int pStateID, pnlResidentMDSHistory pHistory);
        bool CheckEditMode();
        void SelectSection(string pSection, int pPageIndex);

        event StringValueEventHandler SectionSelected;
    }
}
