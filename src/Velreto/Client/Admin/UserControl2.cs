/*
 * Internal class with an empty constructor and a private container initializer.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Velreto.Client.Admin
{
	internal class UserControl2
	{
		private IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

        public UserControl2()
		{
		}
	}
}
