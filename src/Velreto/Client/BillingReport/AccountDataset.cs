/*
 * Declares an internal data set class with an empty private nested table class.
 */
namespace Velreto.Client.BillingReport
{
  internal class AccountDataSet
  {
      private class AccountTransactionDataTable { }
  }
}
