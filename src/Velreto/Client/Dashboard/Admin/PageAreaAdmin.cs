/*
 * Hosts one page area's control in an admin layout cell, with the area's chart docked on the left
 * and a 26-pixel column of edit buttons on the right. Clicks on those buttons are raised again
 * through ButtonClicked, with this control as the sender. SetPageArea links the area back to this
 * control, then calls FitControls to add and size the chart.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using Velreto.Client.Charting;

namespace Velreto.Client.Dashboard.Admin
{
    public partial class PageAreaAdmin : UserControl
    {
        private Velreto.Client.Charting.ChartControlBase chart;
        private PageArea _area;
        private TableLayoutPanelCellPosition _pos;
 
        #region properties
        public PageArea Area
        {
            get { return _area; }
            set { _area = value; }
        }

        public TableLayoutPanelCellPosition Position
        {
            get { return _pos; }
            set { _pos = value; }
        }
        #endregion

        public event EventHandler<CellEditControlEventArgs> ButtonClicked;
        public PageAreaAdmin()
        {
            InitializeComponent(); 
            InitEvents();
        }

        private void InitEvents()
        {
            editControls.ButtonClicked += new EventHandler<CellEditControlEventArgs>(editControls_ButtonClicked);
        }

        void editControls_ButtonClicked(object sender, CellEditControlEventArgs e)
        {
            if (ButtonClicked != null) ButtonClicked(this, e);
        }

        public PageAreaAdmin(PageArea area, TableLayoutPanelCellPosition position)
        {
            InitializeComponent();
            _pos = position;
            SetPageArea(area);
            InitEvents();
        }

        public void SetPageArea(PageArea area)
        {
            // Removes the control keyed "chart", such as the designer's placeholder chart, before
            // attaching the new area. A null area leaves the cell showing only the edit buttons.
            this.Controls.RemoveByKey("chart");
           
            _area = area;
            if (_area == null) return;
            _area.PageAreaAdmin = this;
            FitControls();
        }

        /// <summary>
        /// Requires Area to be set. The chart's width equals the buttons' left edge: at the
        /// designed width of 323, Left is 323 - 26 = 297, so the chart gets 297 pixels.
        /// </summary>
        public void FitControls()
        {

            editControls.Dock = DockStyle.Right;
            editControls.Width = 26;
            editControls.Left = this.Width - editControls.Width;
            if (_area.Chart != null)
            {
                this.Controls.Add(_area.Chart);
                _area.Chart.Dock = DockStyle.Left;
                _area.Chart.Width = editControls.Left;
                editControls.Chart = _area.Chart;
              
            }
         
        }
    }
}
