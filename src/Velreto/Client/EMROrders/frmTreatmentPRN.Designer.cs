using Velreto.Client.Common;
using Velreto.Server;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.CarePlan;
namespace Velreto.Client.EMROrders
{
public partial class frmTreatmentPRN : System.Windows.Forms.Form
{
#region Auto-generated code
private System.Windows.Forms.GroupBox groupBox1;
private Velreto.Client.Common.DataGridViewCustom dgNotes;
private Velreto.Client.Common.VelretoButton btnDeleteNote;
private Velreto.Client.Common.VelretoButton btnAddNote;
private IContainer components;
private Velreto.Client.Common.CustomComboBox cmbClinician;
private Velreto.Client.Common.CustomComboBox cmbAMPM;
private System.Windows.Forms.TextBox txtTime;
private Velreto.Client.Common.DateTimePickerCustom dtpDate;
private System.Windows.Forms.Label lblDate;
private System.Windows.Forms.Label lblClinician;
private Velreto.Client.Common.VelretoButton btnCancel;
private Velreto.Client.Common.VelretoButton btnSave;
private System.Windows.Forms.ImageList imgList;
#endregion

/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose( bool disposing )
{
if( disposing )
{
if (components != null) 
{
components.Dispose();
}
}
base.Dispose( disposing );
}

#region Windows Form Designer generated code
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTreatmentPRN));
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.dgNotes = new Velreto.Client.Common.DataGridViewCustom();
this.btnDeleteNote = new Velreto.Client.Common.VelretoButton();
this.btnAddNote = new Velreto.Client.Common.VelretoButton();
this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
this.txtTime = new System.Windows.Forms.TextBox();
this.dtpDate = new Velreto.Client.Common.DateTimePickerCustom();
this.lblDate = new System.Windows.Forms.Label();
this.lblClinician = new System.Windows.Forms.Label();
this.btnCancel = new Velreto.Client.Common.VelretoButton();
this.btnSave = new Velreto.Client.Common.VelretoButton();
this.imgList = new System.Windows.Forms.ImageList(this.components);
this.groupBox1.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.dgNotes)).BeginInit();
this.SuspendLayout();
// 
// groupBox1
// 
this.groupBox1.Controls.Add(this.dgNotes);
this.groupBox1.Controls.Add(this.btnDeleteNote);
this.groupBox1.Controls.Add(this.btnAddNote);
this.groupBox1.Location = new System.Drawing.Point(12, 52);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(725, 101);
this.groupBox1.TabIndex = 34;
this.groupBox1.TabStop = false;
this.groupBox1.Text = "Associated Progress Notes";
// 
// dgNotes
// 
this.dgNotes.AllowUserToAddRows = false;
this.dgNotes.AllowUserToDeleteRows = false;
this.dgNotes.AllowUserToResizeRows = false;
this.dgNotes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.dgNotes.BackgroundColor = System.Drawing.Color.White;
this.dgNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.dgNotes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dgNotes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
this.dgNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
this.dgNotes.DefaultCellStyle = dataGridViewCellStyle2;
this.dgNotes.EnableHeadersVisualStyles = false;
this.dgNotes.EpisodeNumber = "";
this.dgNotes.GridColor = System.Drawing.SystemColors.ControlLight;
this.dgNotes.IsKeyStrokeEnabled = false;
this.dgNotes.KeyStrokeSearchField = "";
this.dgNotes.Location = new System.Drawing.Point(14, 15);
this.dgNotes.MultipleEpisodes = false;
this.dgNotes.MultiSelect = false;
this.dgNotes.Name = "dgNotes";
this.dgNotes.PanelName = "";
this.dgNotes.ReadOnly = true;
this.dgNotes.RowHeadersVisible = false;
this.dgNotes.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
this.dgNotes.RowTemplate.Height = 18;
this.dgNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.dgNotes.Size = new System.Drawing.Size(665, 79);
this.dgNotes.TabIndex = 8;
this.dgNotes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgNotes_CellContentClick);
// 
// btnDeleteNote
// 
this.btnDeleteNote.AccessibleDescription = "Delete Note";
this.btnDeleteNote.BackColor = System.Drawing.SystemColors.ButtonFace;
this.btnDeleteNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnDeleteNote.Icon = "del_24";
this.btnDeleteNote.Location = new System.Drawing.Point(686, 53);
this.btnDeleteNote.Name = "btnDeleteNote";
this.btnDeleteNote.ReadOnlyDisabled = false;
this.btnDeleteNote.Size = new System.Drawing.Size(34, 34);
this.btnDeleteNote.TabIndex = 7;
this.btnDeleteNote.UseVisualStyleBackColor = false;
this.btnDeleteNote.Click += new System.EventHandler(this.btnDeleteNote_Click);
// 
// btnAddNote
// 
this.btnAddNote.AccessibleDescription = "Add Note";
this.btnAddNote.BackColor = System.Drawing.SystemColors.ButtonFace;
this.btnAddNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnAddNote.Icon = "add_24";
this.btnAddNote.Location = new System.Drawing.Point(686, 15);
this.btnAddNote.Name = "btnAddNote";
this.btnAddNote.ReadOnlyDisabled = false;
this.btnAddNote.Size = new System.Drawing.Size(34, 34);
this.btnAddNote.TabIndex = 6;
this.btnAddNote.UseVisualStyleBackColor = false;
this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
// 
// cmbClinician
// 
this.cmbClinician.AccessibleName = "Clinician";
this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbClinician.FormattingEnabled = true;
this.cmbClinician.Location = new System.Drawing.Point(229, 25);
this.cmbClinician.Name = "cmbClinician";
this.cmbClinician.Size = new System.Drawing.Size(220, 21);
this.cmbClinician.TabIndex = 31;
this.cmbClinician.SelectedIndexChanged += new System.EventHandler(this.FormDataChanged);
// 
// cmbAMPM
// 
this.cmbAMPM.AccessibleName = "Administration Date";
this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbAMPM.Items.AddRange(new object[] {
"",
"AM",
"PM"});
this.cmbAMPM.Location = new System.Drawing.Point(156, 25);
this.cmbAMPM.Name = "cmbAMPM";
this.cmbAMPM.Size = new System.Drawing.Size(48, 21);
this.cmbAMPM.TabIndex = 30;
this.cmbAMPM.SelectedIndexChanged += new System.EventHandler(this.FormDataChanged);
// 
// txtTime
// 
this.txtTime.AccessibleName = "Administration Date";
this.txtTime.Location = new System.Drawing.Point(116, 25);
this.txtTime.Name = "txtTime";
this.txtTime.Size = new System.Drawing.Size(40, 20);
this.txtTime.TabIndex = 29;
this.txtTime.TextChanged += new System.EventHandler(this.FormDataChanged);
// 
// dtpDate
// 
this.dtpDate.AccessibleName = "Administration Date";
this.dtpDate.Location = new System.Drawing.Point(12, 25);
this.dtpDate.LowCalendar = 0;
this.dtpDate.MonthOnly = false;
this.dtpDate.Name = "dtpDate";
this.dtpDate.Size = new System.Drawing.Size(104, 24);
this.dtpDate.TabIndex = 28;
this.dtpDate.DateChanged += new System.EventHandler(this.dtpDate_DateChanged);
// 
// lblDate
// 
this.lblDate.Location = new System.Drawing.Point(12, 9);
this.lblDate.Name = "lblDate";
this.lblDate.Size = new System.Drawing.Size(112, 16);
this.lblDate.TabIndex = 32;
this.lblDate.Text = "Date";
// 
// lblClinician
// 
this.lblClinician.Location = new System.Drawing.Point(226, 9);
this.lblClinician.Name = "lblClinician";
this.lblClinician.Size = new System.Drawing.Size(112, 16);
this.lblClinician.TabIndex = 33;
this.lblClinician.Text = "Clinician";
// 
// btnCancel
// 
this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnCancel.Icon = "cancel_24";
this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnCancel.Location = new System.Drawing.Point(657, 159);
this.btnCancel.Name = "btnCancel";
this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
this.btnCancel.ReadOnlyDisabled = false;
this.btnCancel.Size = new System.Drawing.Size(80, 32);
this.btnCancel.TabIndex = 42;
this.btnCancel.Text = "Cancel";
this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnCancel.UseVisualStyleBackColor = false;
this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
// 
// btnSave
// 
this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnSave.Icon = "save_24";
this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnSave.Location = new System.Drawing.Point(571, 159);
this.btnSave.Name = "btnSave";
this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
this.btnSave.ReadOnlyDisabled = false;
this.btnSave.Size = new System.Drawing.Size(80, 32);
this.btnSave.TabIndex = 41;
this.btnSave.Text = "Save";
this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnSave.UseVisualStyleBackColor = false;
this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
// 
// imgList
// 
this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
this.imgList.TransparentColor = System.Drawing.Color.Transparent;
this.imgList.Images.SetKeyName(0, "");
this.imgList.Images.SetKeyName(1, "note_yellow_19.gif");
// 
// frmTreatmentPRN
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.SystemColors.Window;
this.ClientSize = new System.Drawing.Size(750, 199);
this.ControlBox = false;
this.Controls.Add(this.btnCancel);
this.Controls.Add(this.btnSave);
this.Controls.Add(this.groupBox1);
this.Controls.Add(this.cmbClinician);
this.Controls.Add(this.cmbAMPM);
this.Controls.Add(this.txtTime);
this.Controls.Add(this.dtpDate);
this.Controls.Add(this.lblDate);
this.Controls.Add(this.lblClinician);
this.DoubleBuffered = true;
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.Name = "frmTreatmentPRN";
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "Treatment PRN";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTreatmentPRN_FormClosing);
this.groupBox1.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.dgNotes)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}
#endregion
}
}
