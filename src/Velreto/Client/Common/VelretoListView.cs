/*
 * Extends the Telerik list view to show either unbound keyed items or rows bound from a data
 * table. The constructor wires three handlers. VisualItemCreating swaps in MyCustomVisualItem when
 * ButtonImage is set, and that item's button event is re-raised as OnButtonClicked with the data
 * item. VisualItemFormatting restyles each visual item from its selection, check and enabled state
 * and the RoundedItem, ItemBorder and DisplayDetailMember settings. ItemMouseClick toggles checks.
 * The lookup helpers match by Key when unbound and, for all but SetEnabled, by Value text when
 * bound; most of them swallow exceptions, so a missing item does nothing.
 */
using System;
using System.Data;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls;
using System.ComponentModel;
using System.Drawing.Imaging;
using Telerik.WinControls.Layouts;

namespace Velreto.Client.Common
{
public class VelretoListView : Telerik.WinControls.UI.RadListView
    {
        public  delegate void ButtonClicked(object ListViewDataItem, EventArgs eArgs);
        public event ButtonClicked OnButtonClicked;



        /// <summary>
        /// ButtonImage is checked when each visual item is created, so it must be set before the
        /// items appear for them to get the button.
        /// </summary>
        [RefreshProperties(RefreshProperties.All), DefaultValue("")]
        public Image ButtonImage;




        /// <summary>
        /// Column whose text is shown as a smaller second line under each item and returned by
        /// SelectedDetail; an empty name turns both off.
        /// </summary>
        private String mstrDisplayDetailMember = "";
        /// <summary>
        /// Used only when ItemBorder is on and checkboxes are off, for items that are enabled and
        /// not selected.
        /// </summary>
        private Color mItemBorderColor = System.Drawing.Color.FromArgb(0, 146, 255);
        private bool mbItemBorder = false;
        private bool mbRoundedItem = false; 



        public VelretoListView()
            : base()
        {
            this.AllowEdit = false;
            this.AllowRemove = false;
            this.ViewType = ListViewType.ListView;
            this.AllowColumnReorder = false;
            this.AllowColumnResize = false;
            this.EnableKineticScrolling = true;
            this.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Styling is applied per visual item in this handler rather than once, so every format
            // pass recomputes the colours from the item's current state.
            this.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(VelretoListView_VisualItemFormatting);
            this.FullRowSelect = true;
            this.HotTracking = false;
            // Clicking anywhere on an item toggles its check, so the whole row acts as the check
            // target.
            this.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(VelretoListView_ItemMouseClick);
            this.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(VelretoListView_VisualItemCreating);

            
        }

        private void VelretoListView_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
        {
           // With no ButtonImage, e.VisualItem is left unset and the list creates its default
           // item.
           if (ButtonImage != null)
           {
               MyCustomVisualItem customItem = new MyCustomVisualItem(ButtonImage);

               customItem.OnButtonClicked += m_OnButtonClicked;

               //set the new custom item as the main VisualElement for this list item 
               e.VisualItem = customItem;
           }
        }

        /// <summary>
        /// Only MyCustomVisualItem instances are subscribed to this handler, so the cast holds.
        /// Their Data, the ListViewDataItem, is what subscribers receive.
        /// </summary>
        private void m_OnButtonClicked(object CustomVisualItem, EventArgs eArgs)
        {
            if (OnButtonClicked != null)
            {
                OnButtonClicked(((MyCustomVisualItem)CustomVisualItem).Data, new EventArgs());
            }
        }
       
       public string DisplayDetailMember
        {
            get
            {
                return mstrDisplayDetailMember;
            }
            set
            {
                mstrDisplayDetailMember = value;
            }
        }
       

        [RefreshProperties(RefreshProperties.All )]
        public Color ItemBorderColor
        {
            get { return this.mItemBorderColor; }
            set 
            {
                this.mItemBorderColor = value;
            }
        }

      
        public String SelectedDetail
        {
            get
            {
                String lstrValue = String.Empty;
                // Exceptions are swallowed, so no selection, an unknown column or a bound object
                // of another type all yield an empty string.
                if (mstrDisplayDetailMember.Length > 0)
                {
                    try
                    {
                        if (this.SelectedItem.DataBoundItem is System.Data.DataRowView)
                            lstrValue = ((System.Data.DataRowView)this.SelectedItem.DataBoundItem)[mstrDisplayDetailMember].ToString();
                        else if (this.SelectedItem.DataBoundItem is System.Data.DataRow)
                            lstrValue = ((System.Data.DataRow)this.SelectedItem.DataBoundItem)[mstrDisplayDetailMember].ToString();
                    }
                    catch
                    {
                    }
                }
                    
                return lstrValue;
            }
           
        }
      

        [RefreshProperties(RefreshProperties.All), DefaultValue(false)]
        public bool ItemBorder
        {
            get
            {
                return mbItemBorder;             
            }
            
            set
            {
                mbItemBorder = value;
            }
        }


        [RefreshProperties(RefreshProperties.All), DefaultValue(false)]
        public bool RoundedItem
        {
            get
            {
                return mbRoundedItem;
                }
            set
            {
                mbRoundedItem = value;
            }
        }


        private void VelretoListView_ItemMouseClick(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            // When checkboxes are off, the click is left to the normal selection behaviour.
            if (this.ShowCheckBoxes)
            {
                if (e.Item.CheckState == ToggleState.On)
                    e.Item.CheckState = ToggleState.Off;
                else
                    e.Item.CheckState = ToggleState.On;
            }


            
                       
          }

        
        
        void VelretoListView_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            // The default RoundRectShape is assigned on each format pass while RoundedItem is
            // true.
            if (RoundedItem)
            {
                ((Telerik.WinControls.UI.RadItem)(e.VisualItem)).Shape = new RoundRectShape();
            }

            // The detail is appended as markup. For example, text Apple with detail Red becomes
            // <html>Apple<br><span style="font-size:smaller">Red</span></html>, which renders as a
            // second, smaller line. An empty detail leaves the text unchanged.
            if (DisplayDetailMember.Length > 0)
            {
                string lstrDetail = "" ;
                if (e.VisualItem.Data.DataBoundItem is System.Data.DataRowView)
                {
                    lstrDetail = ((DataRowView)e.VisualItem.Data.DataBoundItem)[DisplayDetailMember].ToString();
                }
                else if (e.VisualItem.Data.DataBoundItem is System.Data.DataRow)
                {
                    lstrDetail = ((DataRow)e.VisualItem.Data.DataBoundItem)[DisplayDetailMember].ToString();
                }

                if (lstrDetail.Length > 0)
                {
                    ((Telerik.WinControls.UI.RadItem)(e.VisualItem)).Text = "<html>" + ((Telerik.WinControls.UI.RadItem)(e.VisualItem)).Text + "<br><span style=\"font-size:smaller\">" + lstrDetail + "</span></html>";
                }
            }







            // In checkbox mode the check state, not the selection, decides the highlight. Checked
            // items get the same dark blue fill, white text and light blue border used below for
            // selected items.
            if (ShowCheckBoxes)
            {
                if (e.VisualItem.ToggleElement.ToggleState == ToggleState.On)
                {
                    // A single colour makes the fill solid BackColor instead of a gradient.
                    e.VisualItem.NumberOfColors = 1;
                    e.VisualItem.BackColor = Color.FromArgb(1, 86, 149);
                    e.VisualItem.ForeColor = Color.White;
                    e.VisualItem.BorderColor = Color.FromArgb(0, 146, 255); 
                }
                else
                {
                   
                    e.VisualItem.BackColor = SystemColors.Window;
                    e.VisualItem.ForeColor = Color.Black;
                    if (ItemBorder)
                    {
                        e.VisualItem.BorderColor = Color.LightGray;
                    }
                    else
                    {
                        // Resetting the local value, rather than assigning a colour, lets the
                        // theme's own border show again.
                        e.VisualItem.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
                    
                    }
                    e.VisualItem.NumberOfColors = 1;
                }
            }
            else  
            {
                if (e.VisualItem.Selected)
                {
                    e.VisualItem.NumberOfColors = 1;
                    e.VisualItem.BackColor = Color.FromArgb(1, 86, 149);
                    e.VisualItem.ForeColor = Color.White;
                    e.VisualItem.BorderColor = Color.FromArgb(0, 146, 255);                         
                }
                else
                {
                    
                    // Enabled, unselected items drop their local overrides so the theme look
                    // returns, except for the optional ItemBorderColor. Disabled items get a light
                    // fill and grey text instead.
                    if (e.VisualItem.Enabled)
                    {
                        e.VisualItem.ResetValue(Telerik.WinControls.UI.LightVisualElement.NumberOfColorsProperty, ValueResetFlags.Local);
                        e.VisualItem.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                        if (ItemBorder)
                        {
                            e.VisualItem.BorderColor = ItemBorderColor;
                        }
                        else
                        {
                            e.VisualItem.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderColorProperty, ValueResetFlags.Local);

                        }
                        e.VisualItem.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                    }
                    else
                    {
                        e.VisualItem.NumberOfColors = 1;
                        e.VisualItem.BackColor = SystemColors.ControlLightLight;
                        if (ItemBorder)
                        {
                            e.VisualItem.BorderColor = Color.LightGray;
                        }
                        else
                        {
                            e.VisualItem.ResetValue(Telerik.WinControls.UI.LightVisualElement.BorderColorProperty, ValueResetFlags.Local);

                        }
                        e.VisualItem.ForeColor = SystemColors.GrayText;
                    }
                    
                }


            }

        }



        public void Clear()
        {
            this.Items.Clear();
        }


        /// <summary>
        /// Creates an unbound item whose Key is what the lookup helpers match against when the list
        /// is not data bound. The new item is returned so the caller can set more on it.
        /// </summary>
        public ListViewDataItem AddListItem(String Text, Object Key)
        {
            ListViewDataItem sDataItem = new ListViewDataItem();

            sDataItem.Text = Text;
            sDataItem.Key = Key;

            this.Items.Add(sDataItem);

            return sDataItem;
        }

        /// <summary>
        /// Values are compared as text, so an int key 5 matches a Value of "5". The loop stops at
        /// the first match. An item whose Value or Key is null throws inside the try and is
        /// skipped, and no match leaves the selection unchanged.
        /// </summary>
        public void SelectValue(object Value)
        {

            foreach (ListViewDataItem item in this.Items)
            {
                try
                {
                    if (this.IsDataBound)
                    {
                          if (item.Value.ToString() == Value.ToString())
                            {
                                this.SelectedItem = item;
                                return;
	                        }
                    }
                    else
                    {
                            if (item.Key.ToString() == Value.ToString())
                            {
                                this.SelectedItem = item;
                                return;
	                        }
                    }
                }
                catch
                {
                }
            }
          
        }

        public void SetChecked(Object Key, bool CheckState)
        {
            try
            {
                // A bound list sets every item whose Value text matches; an unbound list sets only
                // the item FindItemByKey returns. Any exception ends the whole call silently,
                // leaving later items unchanged.
                if (this.IsDataBound)
                {
                    foreach (ListViewDataItem item in this.Items)
                    { 
                        if (item.Value.ToString() == Key.ToString())
                        {
                            item.CheckState = CheckState ? ToggleState.On : ToggleState.Off;
                        }
                    }
                }
                else
                {
                    this.FindItemByKey(Key).CheckState = CheckState ? ToggleState.On : ToggleState.Off;
                }
            }
            catch
            {
            }
        }

        public void SetEnabled(Object Key, bool Enabled)
        {
            // Matches by Key whatever the binding state. Unlike the other lookups, failures here
            // are not caught and reach the caller.
            this.FindItemByKey(Key).Enabled = Enabled;
        }







        /// <summary>
        /// Accepts either the item itself or a key; when data bound it compares item values, so
        /// every match is scrolled to in turn and the last one wins.
        /// </summary>
        public  void ScrollToItem(Object Key)
        {
            try
            {
                if (Key is ListViewDataItem)
                    this.ListViewElement.EnsureItemVisible((ListViewDataItem)Key);
                else if (!this.IsDataBound)
                   this.ListViewElement.EnsureItemVisible(this.FindItemByKey(Key));
                else
                    foreach (ListViewDataItem item in this.Items)
                    {
                        if (item.Value.ToString() == Key.ToString())
                        {
                            this.ListViewElement.EnsureItemVisible(item);
                        }
                    }

            }
            catch
            {
            }

        }

        public void ScrollToTop()
        {
            try
            {
                // On an empty list Items[0] throws, and the catch turns that into a no-op.
                this.ListViewElement.EnsureItemVisible(this.Items[0]);
                
            }
            catch
            {
            }

        }

        protected override void Dispose(bool disposing)
        {
           
                base.Dispose(disposing);
           
        }
    }
}
