/*
 * Defines the event surface and action flags for a document tree. It declares a delegate for menu
 * events that carry DocUpdateEventArgs, a bit-flag enum of tree actions, and an interface exposing
 * selection, click and mouse events plus one event per menu command.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.EMR.Properties;




namespace Velreto.Client.EMR
{
    public delegate void DocUpdateEventHandler(object InsidePanel, DocUpdateEventArgs UpdateArgs);

    /// <summary>
    /// Each value is a distinct power of two, so actions combine with bitwise OR; ALL is 0x07FF,
    /// which sets all eleven bits from ADD through SHOWSUMMARY.
    /// </summary>
    public enum EMRDocumentTreeActions
    {
        ADD = 0x0001,
        EDIT = 0x0002,
        DELETE = 0x0004,
        VIEW = 0x0008,
        UNLOCK = 0x0010,
        PRINT = 0x0020,
        PERM_NEVER = 0x0040,
        PERM_DOC_RULES = 0x0080,
        PERM_ALWAYS = 0x0100,
        FILTER = 0x0200,
        SHOWSUMMARY = 0x0400,
        ALL = 0x07FF
    }

    public interface IEMRDocumentTree
    {
        event TreeViewEventHandler AfterSelect;
        event EventHandler DoubleClick;
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseDoubleClick;
        event DocUpdateEventHandler addMenuItem_Click;
        event DocUpdateEventHandler editMenuItem_Click;
        event DocUpdateEventHandler deleteMenuItem_Click;
        event DocUpdateEventHandler viewMenuItem_Click;
        event DocUpdateEventHandler unlockMenuItem_Click;
        event DocUpdateEventHandler changeFilterMenuItem_Click;
        event DocUpdateEventHandler showSummaryMenuItem_Click;
        event EventHandler printMenuItem_Click;
        event EventHandler neverMenuItem_CheckedChanged;
        event EventHandler useDocRulesMenuItem_CheckedChanged;
        event EventHandler alwaysMenuItem_CheckedChanged;
    }
}
