/*
 * Defines enums used by dashboard editing, a Diff class that tracks one integer's change against
 * its original value, and a helper that rebuilds a TableLayoutPanel's row and column styles from
 * the Styles table of a dsTableLayout dataset. Diff starts in NoChange, or in Added through New,
 * and Update and Delete then move its state.
 */
using System.Data;
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Dashboard;

namespace Velreto.Client.Dashboard.Admin
{
    public enum CellEditButtons
    {
        Add, Edit, Delete, AddLabel, EditLabel, DeleteLabel
    }
    public enum PageActions
    {
        Added, Updated
    }
    public enum EditMode 
    { 
        Add, Update, Delete 
    }
    public enum Direction
    {
        Up, Down
    }
    // Tracks a new value against its original value
    public class Diff
    {
        private DiffState _changeState;
        private int newVal;
        private int originalVal;
        private bool empty;

        public DiffState ChangeState { get { return _changeState; } }
        public int NewValue { get { return newVal; } set { newVal = value; } }
        public int OriginalValue { get { return originalVal; } }
        public bool Empty { get { return empty; } }

        /// <summary>
        /// The new value starts equal to the original, so an untouched Diff reports NoChange with
        /// matching values.
        /// </summary>
        public Diff(int original, bool empty)
        {
            originalVal = original;
            newVal = original;
            _changeState = DiffState.NoChange;
            this.empty = empty;
        }

        /// <summary>
        /// Creates an Added Diff with OriginalValue -1 and Empty true; for example, New(5) yields
        /// NewValue 5.
        /// </summary>
        public static Diff New(int value)
        {
            return new Diff(-1, true)
            {
                newVal = value,
                _changeState = DiffState.Added
            };
        }
        /// <summary>
        /// Marks the Diff as Deleted and sets the new value to -1, whatever its previous state.
        /// </summary>
        public void Delete()
        {
            _changeState = DiffState.Deleted;
            newVal = -1;
        }
        public void Update(int newValue)
        {
            // Only NoChange becomes Updated, so an Added Diff stays Added after edits; for
            // example, Diff(3,false).Update(7) gives Updated, NewValue 7, OriginalValue 3.
            if (_changeState == DiffState.NoChange)
                _changeState = DiffState.Updated;
            newVal = newValue;
        }
    }
    public enum DiffState { NoChange, Updated, Added, Deleted }

	class TableUtilities
	{
        public static void DrawTableFromLayout(TableLayoutPanel panel, dsTableLayout data)
        {
            int rows = 0, columns = 0;
            // An empty filter selects all current rows, sorted by Type then Order, so each kind's
            // styles are added in Order sequence.
            dsTableLayout.StylesRow[] styles = (dsTableLayout.StylesRow[])data.Styles.Select("", "Type,Order", DataViewRowState.CurrentRows);

            // Clearing first makes repeated calls replace the styles instead of appending to them.
            panel.RowStyles.Clear();
            panel.ColumnStyles.Clear();
            foreach (dsTableLayout.StylesRow style in styles)
            {
                // Negative sizes use their magnitude, so -25 becomes 25 percent.
                float size = (float)Math.Abs(style.Size);
                // Any Type other than "Row" is treated as a column style.
                if (style.Type == "Row")
                {
                    RowStyle stylea = new RowStyle();
                    stylea.Height = size > 0 ? size : 0;
                    stylea.SizeType = SizeType.Percent;
                    panel.RowStyles.Add(stylea);
                    rows++;
                }
                else
                {
                    ColumnStyle stylea = new ColumnStyle();
                    stylea.Width = size > 0 ? size : 0;
                    stylea.SizeType = SizeType.Percent;
                    panel.ColumnStyles.Add(stylea);
                    columns++;
                }
            }
            // The counts match the number of styles just added.
            panel.RowCount = rows;
            panel.ColumnCount = columns;
        }
    }
}
