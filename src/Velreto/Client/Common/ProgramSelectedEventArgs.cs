/*
 * Event data that carries the Guid of a selected program, set once in the constructor and readonly
 * after that.
 */
using System;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls.Layouts;
using C1.Win.C1SpellChecker;

namespace Velreto.Client.Common
{
    public class ProgramSelectedEventArgs : EventArgs
    {
        public readonly Guid Program_ID;

        public ProgramSelectedEventArgs(Guid Program_ID)
        {
            this.Program_ID = Program_ID;
        }
    }
}
