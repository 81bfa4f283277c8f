using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
    public partial class pnlPerfIndicators : UserControl
    {
        /// <summary>
        /// All three tab panels are created by the designer; nothing is loaded here.
        /// </summary>
        public pnlPerfIndicators()
        {
            InitializeComponent();
        }

        private void pnlUserDetails1_Load(object sender, EventArgs e)
        {

        }
    }
}
