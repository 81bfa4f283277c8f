/*
 * Holds only an empty constructor and a designer-style InitializeComponent that creates a
 * component container, and the constructor never calls it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Velreto.ServerProxy;
using Telerik.WinControls.UI;

namespace Velreto.Client.Admin
{
	internal class UserControl1
	{
		
#region " Windows Form Designer generated code "

		public UserControl1()
		{
		}

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
