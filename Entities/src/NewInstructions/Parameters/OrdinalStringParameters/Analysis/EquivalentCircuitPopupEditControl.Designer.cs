namespace Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;

partial class EquivalentCircuitPopupEditControl
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EquivalentCircuitPopupEditControl));
        PopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
        layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
        ItemsListBoxControl = new DevExpress.XtraEditors.ImageListBoxControl();
        AddNewButton = new DevExpress.XtraEditors.SimpleButton();
        DeleteButton = new DevExpress.XtraEditors.SimpleButton();
        EditButton = new DevExpress.XtraEditors.SimpleButton();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)PopupContainerControl).BeginInit();
        PopupContainerControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
        layoutControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)ItemsListBoxControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        SuspendLayout();
        // 
        // PopupContainerControl
        // 
        PopupContainerControl.Controls.Add(layoutControl2);
        PopupContainerControl.Location = new System.Drawing.Point(18, 14);
        PopupContainerControl.MinimumSize = new System.Drawing.Size(250, 135);
        PopupContainerControl.Name = "PopupContainerControl";
        PopupContainerControl.Size = new System.Drawing.Size(252, 137);
        PopupContainerControl.TabIndex = 1;
        // 
        // layoutControl2
        // 
        layoutControl2.Controls.Add(ItemsListBoxControl);
        layoutControl2.Controls.Add(AddNewButton);
        layoutControl2.Controls.Add(DeleteButton);
        layoutControl2.Controls.Add(EditButton);
        layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl2.Location = new System.Drawing.Point(0, 0);
        layoutControl2.Name = "layoutControl2";
        layoutControl2.Root = layoutControlGroup1;
        layoutControl2.Size = new System.Drawing.Size(252, 137);
        layoutControl2.TabIndex = 0;
        layoutControl2.Text = "layoutControl2";
        // 
        // ItemsListBoxControl
        // 
        ItemsListBoxControl.Location = new System.Drawing.Point(2, 2);
        ItemsListBoxControl.Name = "ItemsListBoxControl";
        ItemsListBoxControl.Size = new System.Drawing.Size(218, 133);
        ItemsListBoxControl.StyleController = layoutControl2;
        ItemsListBoxControl.TabIndex = 0;
        ItemsListBoxControl.SelectedValueChanged += ItemsListBoxControl_SelectedValueChanged;
        ItemsListBoxControl.DoubleClick += ItemsListBoxControl_DoubleClick;
        ItemsListBoxControl.KeyDown += ItemsListBoxControl_KeyDown;
        // 
        // AddNewButton
        // 
        AddNewButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("AddNewButton.ImageOptions.SvgImage");
        AddNewButton.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
        AddNewButton.Location = new System.Drawing.Point(224, 60);
        AddNewButton.Margin = new System.Windows.Forms.Padding(0);
        AddNewButton.MaximumSize = new System.Drawing.Size(25, 25);
        AddNewButton.Name = "AddNewButton";
        AddNewButton.Size = new System.Drawing.Size(25, 25);
        AddNewButton.StyleController = layoutControl2;
        AddNewButton.TabIndex = 4;
        AddNewButton.ToolTip = "Define new equivalent circuit";
        AddNewButton.Click += AddNewButton_Click;
        // 
        // DeleteButton
        // 
        DeleteButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("DeleteButton.ImageOptions.SvgImage");
        DeleteButton.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
        DeleteButton.Location = new System.Drawing.Point(224, 31);
        DeleteButton.Margin = new System.Windows.Forms.Padding(0);
        DeleteButton.MaximumSize = new System.Drawing.Size(25, 25);
        DeleteButton.Name = "DeleteButton";
        DeleteButton.Size = new System.Drawing.Size(25, 25);
        DeleteButton.StyleController = layoutControl2;
        DeleteButton.TabIndex = 3;
        DeleteButton.ToolTip = "Delete selected equivalent circuit";
        DeleteButton.Click += DeleteButton_Click;
        // 
        // EditButton
        // 
        EditButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("EditButton.ImageOptions.SvgImage");
        EditButton.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
        EditButton.Location = new System.Drawing.Point(224, 2);
        EditButton.Margin = new System.Windows.Forms.Padding(0);
        EditButton.MaximumSize = new System.Drawing.Size(25, 25);
        EditButton.Name = "EditButton";
        EditButton.Size = new System.Drawing.Size(25, 25);
        EditButton.StyleController = layoutControl2;
        EditButton.TabIndex = 2;
        EditButton.ToolTip = "Edit selected equivalent circuit";
        EditButton.Click += EditButton_Click;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem1 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(252, 137);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = EditButton;
        layoutControlItem11.Location = new System.Drawing.Point(222, 0);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Size = new System.Drawing.Size(30, 29);
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = DeleteButton;
        layoutControlItem12.Location = new System.Drawing.Point(222, 29);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Size = new System.Drawing.Size(30, 29);
        layoutControlItem12.TextVisible = false;
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = AddNewButton;
        layoutControlItem13.Location = new System.Drawing.Point(222, 58);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Size = new System.Drawing.Size(30, 79);
        layoutControlItem13.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = ItemsListBoxControl;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(222, 137);
        layoutControlItem1.TextVisible = false;
        // 
        // EquivalentCircuitPopupEditControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(PopupContainerControl);
        Name = "EquivalentCircuitPopupEditControl";
        Size = new System.Drawing.Size(291, 178);
        ((System.ComponentModel.ISupportInitialize)PopupContainerControl).EndInit();
        PopupContainerControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
        layoutControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)ItemsListBoxControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ResumeLayout(false);
    }

    private DevExpress.XtraEditors.PopupContainerControl PopupContainerControl;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraEditors.SimpleButton AddNewButton;
    private DevExpress.XtraEditors.SimpleButton DeleteButton;
    private DevExpress.XtraEditors.SimpleButton EditButton;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraEditors.ImageListBoxControl ItemsListBoxControl;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
}
