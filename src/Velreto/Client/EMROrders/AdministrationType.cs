/*
 * Chooses between treatment and medication administration, with fixed numeric values 0 and 1.
 */
namespace Velreto.Client.EMROrders
{
    public enum AdministrationType
    {
        Treatment = 0,
        Medication = 1
    }
}
