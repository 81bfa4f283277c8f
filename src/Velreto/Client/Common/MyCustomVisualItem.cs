/*
 * Adds a small round, image-only button docked at the right edge of a simple list view item, and
 * raises its own event when the button is clicked. The constructor only stores the image.
 * CreateChildElements builds the dock panel and the button. SynchronizeProperties then reapplies
 * the image, size, shape and transparent fill, and hides the button when the bound row has a
 * HideButton column equal to 1. A host list subscribes to OnButtonClicked to learn which visual
 * item was clicked.
 */
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls;
using System;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Velreto.Client.Common
{

    public class MyCustomVisualItem : SimpleListViewVisualItem
    {

        RadButtonElement buttonElement1;
        DockLayoutPanel dockPanel;
        Image buttonImage;

        /// <summary>
        /// The image is only stored here; it reaches the button in SynchronizeProperties, not in
        /// CreateChildElements.
        /// </summary>
        public MyCustomVisualItem(Image ButtonImage)
        {
            this.buttonImage = ButtonImage;
        }

        public delegate void ButtonClicked(object CustomVisualItem, EventArgs eArgs);
        public event ButtonClicked OnButtonClicked;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            dockPanel = new DockLayoutPanel();
            // Turning off LastChildFill keeps the right-docked button at its fixed 22 by 22 size
            // instead of stretching it over the free space.
            dockPanel.LastChildFill = false;

            buttonElement1 = new RadButtonElement();
            // AutoSize must be off so that the fixed Size below is honoured rather than measured
            // from the content.
            buttonElement1.AutoSize = false;
            buttonElement1.Alignment = ContentAlignment.MiddleRight;
            buttonElement1.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonElement1.DisplayStyle = DisplayStyle.Image;
            buttonElement1.Click += new EventHandler(buttonElement1_Click);
            buttonElement1.Size = new Size(22, 22);
            // A corner radius as large as the button rounds it fully; the lines that follow set
            // its fill to solid transparent so only the image shows.
            buttonElement1.Shape = new RoundRectShape(22);

            
            ((FillPrimitive)((RadElement)buttonElement1).GetChildrenByType(typeof(FillPrimitive))[0]).GradientStyle = GradientStyles.Solid;
            ((FillPrimitive)((RadElement)buttonElement1).GetChildrenByType(typeof(FillPrimitive))[0]).BackColor = Color.Transparent;

            DockLayoutPanel.SetDock(buttonElement1, Dock.Right);

            dockPanel.Children.Add(buttonElement1);
            this.Children.Add(dockPanel);
            
            
        }


        void buttonElement1_Click(object sender, EventArgs e)
        {
            if (OnButtonClicked != null)
            {
                // The visual item itself is passed, not the button, so the subscriber can read the
                // item's Data.
                OnButtonClicked(this,new EventArgs());
            }
     
        }

        protected override void SynchronizeProperties()
        {
            base.SynchronizeProperties();
            // Image, size, shape and fill are set again on each sync, so the button looks the same
            // whatever state the item had before.
            buttonElement1.Image = this.buttonImage;
            buttonElement1.Size = new Size(22, 22);
            buttonElement1.Shape = new RoundRectShape(22);
            buttonElement1.ImagePrimitive.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            buttonElement1.ShowBorder = false;
            ((FillPrimitive)((RadElement)buttonElement1).GetChildrenByType(typeof(FillPrimitive))[0]).GradientStyle = GradientStyles.Solid;
            ((FillPrimitive)((RadElement)buttonElement1).GetChildrenByType(typeof(FillPrimitive))[0]).BackColor = Color.Transparent;
            // Visibility is reset first so that an item reused for a row without the flag does not
            // keep a hidden button from an earlier row.
            buttonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // DataRowView and DataRow are handled alike. Any other bound object, or a table
            // without HideButton, keeps the button. The value is cast to int, so the column must
            // hold Int32 values.
            if (this.Data.DataBoundItem is System.Data.DataRowView)
            {
                if (((System.Data.DataRowView)this.Data.DataBoundItem).Row.Table.Columns.Contains("HideButton"))
                {
                    if ((int)((System.Data.DataRowView)this.Data.DataBoundItem)["HideButton"] == 1)
                    {
                        buttonElement1.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                    }
                }

            
            }
            else
                if (this.Data.DataBoundItem is System.Data.DataRow)
                {
                    if (((System.Data.DataRow)this.Data.DataBoundItem).Table.Columns.Contains("HideButton"))
                    {
                        if ((int)((System.Data.DataRow)this.Data.DataBoundItem)["HideButton"] == 1)
                        {
                            buttonElement1.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                        }
                    }

                }
        }

        /// <summary>
        /// Returning the base type makes themes style this item as a plain
        /// SimpleListViewVisualItem.
        /// </summary>
        protected override System.Type ThemeEffectiveType
        {
            get
            { 
                return typeof(SimpleListViewVisualItem);
            }
        }

    }
}
