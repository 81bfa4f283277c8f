using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Velreto.Client.WpfCommon
{
	[DefaultEvent("SelectedIndexChanged")]
	public partial class WrapVelretoTouchList : UserControl
	{
		public event EventHandler SelectedIndexChanged;
		public event EventHandler ItemCheckedChanged;	

		#region ========== Variables ==========
		private Control mctlDoubleClickTarget = null;
		#endregion
		#region ========== Constructors ==========
		/// <summary>
		/// Hosts a VelretoCheckedList inside an ElementHost and re-exposes its properties, events
		/// and methods to Windows Forms code.
		/// </summary>
		public WrapVelretoTouchList()
		{
			InitializeComponent();

			// At construction this.Name is still the default, so the Name setter below keeps the
			// inner list in step when the designer assigns it later.
			checkList.Name = this.Name;

			checkList.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(checkList_MouseDoubleClick);
			checkList.SelectedIndexChanged += new EventHandler(checkList_SelectedIndexChanged);
			checkList.ItemCheckedChanged += new EventHandler(checkList_ItemCheckedChanged);
		}
		
		/// <summary>
		/// Translates the WPF double-click into a Windows Forms one, so form code can handle
		/// MouseDoubleClick as it would on a native control.
		/// </summary>
		private void checkList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// A double-click on empty space, with no item selected, raises nothing and does not
			// click the target.
			if (checkList.SelectedIndex < 0) return;

			// Right wins over middle, and left is the fallback when neither is pressed. Position
			// and wheel delta are passed as zero because WPF coordinates are not carried over.
			MouseButtons mbtnClicked = MouseButtons.Left;
			if (e.RightButton == System.Windows.Input.MouseButtonState.Pressed)
				mbtnClicked = MouseButtons.Right;
			else if (e.MiddleButton == System.Windows.Input.MouseButtonState.Pressed)
				mbtnClicked = MouseButtons.Middle;

			this.OnMouseDoubleClick(new MouseEventArgs(mbtnClicked, e.ClickCount, 0, 0, 0));

			// Only a Button target is clicked. Any other Control set as DoubleClickTarget is
			// stored but ignored here.
			if (mctlDoubleClickTarget != null && this.mctlDoubleClickTarget is Button)
				((Button)mctlDoubleClickTarget).PerformClick();
		}

		/// <summary>
		/// The sender passed on is the inner WPF list, not this wrapper.
		/// </summary>
		private void checkList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.SelectedIndexChanged != null)
				this.SelectedIndexChanged(sender, e);
		}

		private void checkList_ItemCheckedChanged(object sender, EventArgs e)
		{
			if (this.ItemCheckedChanged != null)
				this.ItemCheckedChanged(sender, e);
		}
		#endregion
		#region ========== Properties ==========
		/// <summary>
		/// Hides Control.Name so the inner list's name always matches the wrapper's.
		/// </summary>
		public new string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				this.checkList.Name = base.Name = value;
			}
		}
		/// <summary>
		/// MULTISELECT 가능여부(liststyle이 check가 아닌 경우)
		/// </summary>
		[DefaultValue(VelretoCheckedListStyle.ListSingleSelect)]
		public VelretoCheckedListStyle ListStyle
		{
			get
			{
				return this.checkList.ListStyle;
			}
			set
			{
				this.checkList.ListStyle = value;
			}
		}
		/// <summary>
		/// ITEMLIST에 CHECK 표시여부
		/// </summary>
		[DefaultValue(true)]
		public bool ShowCheck
		{
			get{return this.checkList.ShowCheck;}
			set{this.checkList.ShowCheck=value;}
		}
		/// <summary>
		/// ITEMLIST에 LINE(JUSTIFIED) 표시여부
		/// </summary>
		[DefaultValue(false)]
		public bool IsBorderless
		{
			get 
			{
				return this.checkList.IsBorderless;
			}
			set
			{
				// In the designer the borderless style is always off, whatever value is assigned.
				if(this.DesignMode)
					this.checkList.IsBorderless=false;
				else
					this.checkList.IsBorderless=value;
			}
		}

		[DefaultValue(12d)]
		public double FontSize
		{
			get
			{
				return this.checkList.FontSize;
			}
			set
			{
				this.checkList.FontSize=value;
			}
		}
		/// <summary>
		/// 출력항목 수
		/// </summary>
		public int ItemCount
		{
			get
			{
				return this.checkList.ItemCount;
			}
		}
		/// <summary>
		/// The getter returns the inner list's collection itself. The setter appends only string
		/// elements and skips everything else; it does not clear existing items first.
		/// </summary>
		public List<object> Items
		{
			get
			{
				return this.checkList.Items;
			}
			set
			{
				foreach (object item in value)
				{
					if (item is string)
						this.checkList.AddListItem(item.ToString());
				}
			}
		}
		/// <summary>
		/// 선택한 항목의 INDEX
		/// </summary>
		public int SelectedIndex
		{
			get 
			{
				return this.checkList.SelectedIndex;
			}
			set 
			{
				this.checkList.SelectedIndex=value;
			}
		}
		public List<VelretoCheckedItemBase> SelectedItems
		{
			get
			{
				return this.checkList.SelectedItems;
			}
		}
		/// <summary>
		/// ToList returns a copy, so changes to the returned list do not affect the selection.
		/// </summary>
		public List<object> SelectedValues
		{
			get
			{
				return this.checkList.SelectedValues.ToList();
			}
		}
		public List<string> SelectedTextValues
		{
			get
			{
				return this.checkList.SelectedTextValues.ToList();
			}
		}
		/// <summary>
		/// 선택한 항목의 VALUE MEMBER VALUE
		/// </summary>
		[TypeConverter(typeof(StringConverter))]
		public object SelectedValue
		{
			get
			{
				return checkList.SelectedValue;
			}
			set
			{
				checkList.SelectedValue = value;
			}
		}
		/// <summary>
		/// 선택한 항목의 VALUE MEMBER VALUE를 STRING으로 리턴
		/// </summary>
		public string SelectedValueString
		{
			get
			{
				return checkList.SelectedValueString;
			}
		}
		/// <summary>
		/// 선택한 항목의 VALUE MEMBER VALUE를 INT로 리턴
		/// </summary>
		public int SelectedValueInt
		{
			get
			{
				return checkList.SelectedValueInt;
			}
		}
		/// <summary>
		/// 선택한 항목의 값(TEXT)을 반환합니다.
		/// </summary>
		public string SelectedText
		{
			get
			{
				return this.checkList.SelectedText;
			}
		}
		public string ValueMember
		{
			get
			{
				return this.checkList.ValueMember;
			}
			set
			{
				this.checkList.ValueMember=value;
			}
		}
		/// <summary>
		/// ITEMLIST에 표시될 항목의 VALUE MEMBER
		/// </summary>
		public string DisplayMember
		{
			get
			{
				return this.checkList.DisplayMember;
			}
			set
			{
				this.checkList.DisplayMember=value;
			}
		}
		/// <summary>
		/// KEYITEMLIST에 표시될 항목의 VALUE MEMBER
		/// </summary>
		public string DisplayDetailMember
		{
			get
			{
				return this.checkList.DisplayDetailMember;
			}
			set
			{
				this.checkList.DisplayDetailMember=value;
			}
		}
		/// <summary>
		/// 항목 KEY값에 해당하는 MEMBER
		/// </summary>
		public string KeyMember
		{
			get
			{
				return this.checkList.KeyMember;
			}
			set
			{
				this.checkList.KeyMember=value;
			}
		}
		/// <summary>
		/// 항목 TAG값에 해당하는 MEMBER
		/// </summary>
		public string TagMember
		{
			get
			{
				return this.checkList.TagMember;
			}
			set
			{
				this.checkList.TagMember=value;
			}
		}
		/// <summary>
		/// ITEMLIST를 생성하는 RAWDATA
		/// </summary>
		public object DataSource
		{
			get
			{
				return this.checkList.DataSource;
			}
			set
			{
				this.checkList.DataSource=value;
			}
		}
		/// <summary>
		/// Control whose click is triggered after a double-click on a selected item; see
		/// checkList_MouseDoubleClick.
		/// </summary>
		[DefaultValue(null)]
		public Control DoubleClickTarget
		{
			get
			{
				return this.mctlDoubleClickTarget;
			}
			set
			{
				this.mctlDoubleClickTarget = value;
			}
		}
		#endregion
		#region ========== Function & Methods ==========
		/// <summary>
		/// 항목을 추가합니다.
		/// </summary>
		/// <param name="text">항목의 텍스트</param>
		public VelretoCheckedItemBase AddListItem(string text) { return this.checkList.AddListItem(text); }
		
		/// <summary>
		/// 항목을 추가합니다.
		/// </summary>
		/// <param name="text">항목의 텍스트</param>
		/// <param name="value">텍스트의 값</param>
		public VelretoCheckedItemBase AddListItem(string text, object value) { return this.checkList.AddListItem(text, value); }
		
		/// <summary>
		/// 항목을 추가합니다.
		/// </summary>
		/// <param name="text">항목의 텍스트</param>
		/// <param name="value">텍스트의 값</param>
		/// <param name="key">항목의 KEY값</param>
		public VelretoCheckedItemBase AddListItem(string text, object value, object key) { return this.checkList.AddListItem(text, value, null, key); }
		
		/// <summary>
		/// 항목을 추가합니다.
		/// </summary>
		/// <param name="text">항목의 텍스트</param>
		/// <param name="value">텍스트의 값</param>
		/// <param name="detail">항목의 세부사항</param>
		/// <param name="key">항목의 KEY값</param>
		public VelretoCheckedItemBase AddListItem(string text, object value, object detail, object key) { return this.checkList.AddListItem(text, value, detail, key); }
		
		/// <summary>
		/// 항목을 추가합니다.
		/// </summary>
		/// <param name="text">항목의 텍스트</param>
		/// <param name="value">텍스트의 값</param>
		/// <param name="detail">항목의 세부사항</param>
		/// <param name="key">항목의 KEY값</param>
		/// <param name="tag">항목의 TAG값</param>
		public VelretoCheckedItemBase AddListItem(string text, object value, object detail, object key, object tag) { return this.checkList.AddListItem(text, value, detail, key, tag); }		
		/// <summary>
		/// Builds an item from a data row, presumably using the member-name properties above.
		/// </summary>
		public VelretoCheckedItemBase AddListItem(DataRowView row) { return this.checkList.AddListItem(row); }		
		public VelretoCheckedItemBase AddListItem(VelretoCheckedItemBase item) { return this.checkList.AddListItem(item); }

		public void RemoveListItem(VelretoCheckedItemBase item) { this.checkList.RemoveListItem(item); }
		public void RemoveListItem(string key) { this.checkList.RemoveListItem(key); }
		public void Clear() { this.checkList.Clear(); }

		/// <summary>
		/// 항목을 전체 CHECK처리합니다.
		/// </summary>
		public void CheckAll() { this.checkList.CheckAll(); }
		/// <summary>
		/// 항목을 전체 UNCHECK처리합니다.
		/// </summary>
		public void CheckNone() { this.checkList.CheckNone(); }
		public bool ContainsKey(object key) { return this.checkList.ContainsKey(key); }
		public bool ContainsValue(object value) { return this.checkList.ContainsValue(value); }

		public void SetChecked(object key, bool isChecked) { this.checkList.SetChecked(key, isChecked); }
		public void SetChecked(List<object> keys, bool isChecked) { this.checkList.SetChecked(keys, isChecked); }

		public void EnableAll() { this.checkList.EnableAll(); }
		public void EnableNone() { this.checkList.EnableNone(); }
		public void SetEnabled(object key, bool isChecked) { this.checkList.SetEnabled(key, isChecked); }
		public void SetEnabled(List<object> keys, bool isChecked) { this.checkList.SetEnabled(keys, isChecked); }

		public void ScrollSelectedIntoView() {this.checkList.ScrollSelectedIntoView(); }

		#endregion
	}
}
