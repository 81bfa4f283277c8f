/*
 * Declares an empty dsMDSCaseMix class holding a private nested table class.
 */
using System.Data.Common;

class dsMDSCaseMix {

    private class MDSCaseMixDataTable {
    }
}
