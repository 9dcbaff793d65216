namespace AvrFirmwareUploader
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager();
      this.MainFormlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
      this.UpdateButton = new DevExpress.XtraEditors.SimpleButton();
      this.ResultsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
      this.FirmwareButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.SerialPortComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.ProgramInfoHyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
      this.BoardTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.FormToolTipController = new DevExpress.Utils.DefaultToolTipController();
      this.skinRegistration1 = new SkinRegistration();
      ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MainFormlayoutControl1ConvertedLayout)).BeginInit();
      this.MainFormlayoutControl1ConvertedLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ResultsMemoEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FirmwareButtonEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SerialPortComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BoardTypeLookUpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      this.SuspendLayout();
      // 
      // MainFormlayoutControl1ConvertedLayout
      // 
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.UpdateButton);
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.ResultsMemoEdit);
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.FirmwareButtonEdit);
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.SerialPortComboBox);
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.ProgramInfoHyperlink);
      this.MainFormlayoutControl1ConvertedLayout.Controls.Add(this.BoardTypeLookUpEdit);
      this.MainFormlayoutControl1ConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MainFormlayoutControl1ConvertedLayout.Location = new System.Drawing.Point(0, 0);
      this.MainFormlayoutControl1ConvertedLayout.Name = "MainFormlayoutControl1ConvertedLayout";
      this.MainFormlayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1463, 296, 650, 400);
      this.MainFormlayoutControl1ConvertedLayout.Root = this.layoutControlGroup1;
      this.MainFormlayoutControl1ConvertedLayout.Size = new System.Drawing.Size(544, 423);
      this.MainFormlayoutControl1ConvertedLayout.TabIndex = 16;
      // 
      // UpdateButton
      // 
      this.UpdateButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
      this.UpdateButton.ImageOptions.SvgImage = global::AvrFirmwareUploader.Properties.Resources.file_upload_solid;
      this.UpdateButton.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 26);
      this.UpdateButton.Location = new System.Drawing.Point(485, 18);
      this.UpdateButton.MinimumSize = new System.Drawing.Size(0, 43);
      this.UpdateButton.Name = "UpdateButton";
      this.UpdateButton.Size = new System.Drawing.Size(41, 43);
      this.UpdateButton.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem1.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem1.Text = "<size=+2><color=#FFFFFF>Upload</color></size>";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "Upload using the selected settings.\r\n\r\nThe results of the upload are shown on the results window when completed.";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.UpdateButton.SuperTip = superToolTip1;
      this.UpdateButton.TabIndex = 22;
      this.UpdateButton.Text = "Update";
      this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
      // 
      // ResultsMemoEdit
      // 
      this.ResultsMemoEdit.Location = new System.Drawing.Point(18, 157);
      this.ResultsMemoEdit.Name = "ResultsMemoEdit";
      this.ResultsMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 10F);
      this.ResultsMemoEdit.Properties.Appearance.Options.UseFont = true;
      this.ResultsMemoEdit.Properties.ReadOnly = true;
      this.ResultsMemoEdit.Properties.UseReadOnlyAppearance = false;
      this.ResultsMemoEdit.Size = new System.Drawing.Size(455, 223);
      this.ResultsMemoEdit.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem2.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem2.Text = "<size=+2><color=#FFFFFF>Display Result</color></size>";
      toolTipItem2.LeftIndent = 6;
      toolTipItem2.Text = "Shows the output from the programmer used, which provides diagnostic information for the upload.";
      superToolTip2.Items.Add(toolTipTitleItem2);
      superToolTip2.Items.Add(toolTipItem2);
      this.ResultsMemoEdit.SuperTip = superToolTip2;
      this.ResultsMemoEdit.TabIndex = 19;
      // 
      // FirmwareButtonEdit
      // 
      this.FirmwareButtonEdit.Location = new System.Drawing.Point(39, 94);
      this.FirmwareButtonEdit.Name = "FirmwareButtonEdit";
      this.FirmwareButtonEdit.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
      this.FirmwareButtonEdit.Properties.Appearance.Options.UseFont = true;
      this.FirmwareButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.FirmwareButtonEdit.Properties.ReadOnly = true;
      this.FirmwareButtonEdit.Size = new System.Drawing.Size(434, 26);
      this.FirmwareButtonEdit.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem3.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem3.Text = "<size=+2><color=#FFFFFF>Compiled Image</color></size>";
      toolTipItem3.LeftIndent = 6;
      toolTipItem3.Text = "Select an appropriate compiled image to upload.";
      superToolTip3.Items.Add(toolTipTitleItem3);
      superToolTip3.Items.Add(toolTipItem3);
      this.FirmwareButtonEdit.SuperTip = superToolTip3;
      this.FirmwareButtonEdit.TabIndex = 16;
      this.FirmwareButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FirmwareButtonEdit_ButtonClick);
      this.FirmwareButtonEdit.EditValueChanged += new System.EventHandler(this.FirmwareButtonEdit_EditValueChanged);
      // 
      // SerialPortComboBox
      // 
      this.SerialPortComboBox.Location = new System.Drawing.Point(39, 18);
      this.SerialPortComboBox.Name = "SerialPortComboBox";
      this.SerialPortComboBox.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
      this.SerialPortComboBox.Properties.Appearance.Options.UseFont = true;
      this.SerialPortComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.SerialPortComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.SerialPortComboBox.Size = new System.Drawing.Size(434, 26);
      this.SerialPortComboBox.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem4.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem4.Text = "<size=+2><color=#FFFFFF>Serial Ports List</color></size>";
      toolTipItem4.LeftIndent = 6;
      toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
      superToolTip4.Items.Add(toolTipTitleItem4);
      superToolTip4.Items.Add(toolTipItem4);
      this.SerialPortComboBox.SuperTip = superToolTip4;
      this.SerialPortComboBox.TabIndex = 15;
      this.SerialPortComboBox.SelectedIndexChanged += new System.EventHandler(this.SerialPortComboBox_SelectedIndexChanged);
      // 
      // ProgramInfoHyperlink
      // 
      this.ProgramInfoHyperlink.Appearance.Font = new System.Drawing.Font("Calibri Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ProgramInfoHyperlink.Appearance.Options.UseFont = true;
      this.ProgramInfoHyperlink.Location = new System.Drawing.Point(452, 392);
      this.ProgramInfoHyperlink.Name = "ProgramInfoHyperlink";
      this.ProgramInfoHyperlink.Size = new System.Drawing.Size(74, 13);
      this.ProgramInfoHyperlink.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem5.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem5.Text = "<size=+2><color=#FFFFFF>App Information</color></size>";
      toolTipItem5.LeftIndent = 6;
      toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
      superToolTip5.Items.Add(toolTipTitleItem5);
      superToolTip5.Items.Add(toolTipItem5);
      this.ProgramInfoHyperlink.SuperTip = superToolTip5;
      this.ProgramInfoHyperlink.TabIndex = 13;
      this.ProgramInfoHyperlink.Text = "Program Version";
      this.ProgramInfoHyperlink.Click += new System.EventHandler(this.ProgramInfoHyperlink_Click);
      // 
      // BoardTypeLookUpEdit
      // 
      this.BoardTypeLookUpEdit.Location = new System.Drawing.Point(39, 56);
      this.BoardTypeLookUpEdit.Name = "BoardTypeLookUpEdit";
      this.BoardTypeLookUpEdit.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 12F);
      this.BoardTypeLookUpEdit.Properties.Appearance.Options.UseFont = true;
      this.BoardTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.BoardTypeLookUpEdit.Properties.NullText = "";
      this.BoardTypeLookUpEdit.Properties.PopupSizeable = false;
      this.BoardTypeLookUpEdit.Size = new System.Drawing.Size(434, 26);
      this.BoardTypeLookUpEdit.StyleController = this.MainFormlayoutControl1ConvertedLayout;
      superToolTip6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem6.ImageOptions.Image = global::AvrFirmwareUploader.Properties.Resources.Help;
      toolTipTitleItem6.Text = "<size=+2><color=#FFFFFF>Board Type</color></size>";
      toolTipItem6.LeftIndent = 6;
      toolTipItem6.Text = "Select an appropriate board type from the available list.";
      superToolTip6.Items.Add(toolTipTitleItem6);
      superToolTip6.Items.Add(toolTipItem6);
      this.BoardTypeLookUpEdit.SuperTip = superToolTip6;
      this.BoardTypeLookUpEdit.TabIndex = 17;
      this.BoardTypeLookUpEdit.EditValueChanged += new System.EventHandler(this.BoardTypeLookUpEdit_EditValueChanged);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.simpleSeparator1,
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem3});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(544, 423);
      this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.SerialPortComboBox;
      this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.layoutControlItem1.ImageOptions.SvgImage = global::AvrFirmwareUploader.Properties.Resources.network_wired_solid;
      this.layoutControlItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(467, 38);
      this.layoutControlItem1.Text = "Serial Port";
      this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(16, 18);
      this.layoutControlItem1.TextToControlDistance = 5;
      this.layoutControlItem1.TrimClientAreaToControl = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.FirmwareButtonEdit;
      this.layoutControlItem2.ImageOptions.SvgImage = global::AvrFirmwareUploader.Properties.Resources.file_code_solid;
      this.layoutControlItem2.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 18);
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 76);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(467, 38);
      this.layoutControlItem2.Text = " Firmware file";
      this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(16, 18);
      this.layoutControlItem2.TextToControlDistance = 5;
      this.layoutControlItem2.TrimClientAreaToControl = false;
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.ResultsMemoEdit;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 123);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(467, 251);
      this.layoutControlItem5.Text = "Result";
      this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem5.TextSize = new System.Drawing.Size(30, 13);
      // 
      // simpleSeparator1
      // 
      this.simpleSeparator1.AllowHotTrack = false;
      this.simpleSeparator1.Location = new System.Drawing.Point(0, 114);
      this.simpleSeparator1.Name = "simpleSeparator1";
      this.simpleSeparator1.Size = new System.Drawing.Size(467, 9);
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.UpdateButton;
      this.layoutControlItem8.Location = new System.Drawing.Point(467, 0);
      this.layoutControlItem8.MaxSize = new System.Drawing.Size(53, 54);
      this.layoutControlItem8.MinSize = new System.Drawing.Size(53, 54);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(53, 54);
      this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem8.Text = "Upload";
      this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem8.TextVisible = false;
      this.layoutControlItem8.TrimClientAreaToControl = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.ProgramInfoHyperlink;
      this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
      this.layoutControlItem4.CustomizationFormText = "Program Version";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 374);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(520, 25);
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(467, 54);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(53, 320);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.BoardTypeLookUpEdit;
      this.layoutControlItem3.ImageOptions.SvgImage = global::AvrFirmwareUploader.Properties.Resources.microchip_solid;
      this.layoutControlItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(14, 18);
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 38);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(467, 38);
      this.layoutControlItem3.Text = " Chip Type";
      this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(16, 18);
      this.layoutControlItem3.TextToControlDistance = 5;
      this.layoutControlItem3.TrimClientAreaToControl = false;
      // 
      // FormToolTipController
      // 
      this.FormToolTipController.DefaultController.AllowHtmlText = true;
      this.FormToolTipController.DefaultController.AutoPopDelay = 100000;
      this.FormToolTipController.DefaultController.KeepWhileHovered = true;
      this.FormToolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.FormToolTipController_DefaultController_GetActiveObjectInfo);
      // 
      // MainForm
      // 
      this.FormToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(544, 423);
      this.Controls.Add(this.MainFormlayoutControl1ConvertedLayout);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainForm";
      this.Text = "AVR Firmware Uploader";
      this.Load += new System.EventHandler(this.MainForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MainFormlayoutControl1ConvertedLayout)).EndInit();
      this.MainFormlayoutControl1ConvertedLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ResultsMemoEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FirmwareButtonEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SerialPortComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BoardTypeLookUpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
    private SkinRegistration skinRegistration1;
    private DevExpress.XtraLayout.LayoutControl MainFormlayoutControl1ConvertedLayout;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.ComboBoxEdit SerialPortComboBox;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.ButtonEdit FirmwareButtonEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.MemoEdit ResultsMemoEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraEditors.SimpleButton UpdateButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    private DevExpress.XtraEditors.HyperlinkLabelControl ProgramInfoHyperlink;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.LookUpEdit BoardTypeLookUpEdit;
    private DevExpress.Utils.DefaultToolTipController FormToolTipController;
  }
}
