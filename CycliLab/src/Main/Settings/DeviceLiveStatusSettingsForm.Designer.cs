namespace CycliLab.Main.Settings
{
	partial class DeviceLiveStatusSettingsForm
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CheckListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.AcceptSettingsButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.CheckListBox)).BeginInit();
			base.SuspendLayout();
			this.CheckListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.CheckListBox.Location = new System.Drawing.Point(12, 12);
			this.CheckListBox.Name = "CheckListBox";
			this.CheckListBox.SelectionMode = SelectionMode.MultiExtended;
			this.CheckListBox.Size = new System.Drawing.Size(211, 310);
			this.CheckListBox.TabIndex = 0;
			this.AcceptSettingsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.AcceptSettingsButton.DialogResult = DialogResult.OK;
			this.AcceptSettingsButton.Location = new System.Drawing.Point(12, 328);
			this.AcceptSettingsButton.Name = "AcceptSettingsButton";
			this.AcceptSettingsButton.Size = new System.Drawing.Size(211, 22);
			this.AcceptSettingsButton.TabIndex = 1;
			this.AcceptSettingsButton.Text = "Accept";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(234, 363);
			base.Controls.Add(this.AcceptSettingsButton);
			base.Controls.Add(this.CheckListBox);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(250, 380);
			base.Name = "DeviceLiveStatusSettingsForm";
			base.ShowIcon = false;
			this.Text = "Properties Settings";
			((System.ComponentModel.ISupportInitialize)(this.CheckListBox)).EndInit();
			base.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.CheckedListBoxControl CheckListBox;

		private DevExpress.XtraEditors.SimpleButton AcceptSettingsButton;
	}
}
