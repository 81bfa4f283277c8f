/*
 * Declares two enums: the type of a document set, and the states a set can have, including having
 * no document.
 */
namespace Velreto.Client.EMROrders
{
    public enum EMRDocumentSetType
    {
        InstructionSet,
        DocumentationSet
    }

    public enum EMRDocumentSetState
    {
        Passed,
        Failed,
        Incomplete,
        NoDocument
    }
}
