// Stand-in for the ComponentOne spell checker (C1.Win.C1SpellChecker.ISpellDictionary): a word
// list the spell checker can consult; this project calls none of its members; see README.
using System;

namespace C1.Win.C1SpellChecker
{
    public partial interface ISpellDictionary
    {
    }
}
