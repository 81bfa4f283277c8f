/*
 * Defines an order panel that holds its order in a DataSet and keeps a saved order ID. It offers
 * save and cancel operations that each return a bool, plus Cleanup. It raises events on cancel, on
 * save and when the order or schedule expands.
 */
using System;
using System.Data;

namespace Velreto.Client.EMROrders
{
    public interface IOrderPanel
    {
        event EventHandler Cancelled;
        event EventHandler Saved;
        event EventHandler OrderExpanded;
        event EventHandler ScheduleExpanded;

        DataSet dsOrder { get; set; }
        int SavedOrderID { get; set; }
        bool Save();
        bool Cancel();
        void Cleanup();
    }
}
