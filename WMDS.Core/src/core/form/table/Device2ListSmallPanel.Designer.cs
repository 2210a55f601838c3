namespace WMDS.core.form.table
{
    partial class Device2ListSmallPanel
    {
        /// <summary> 
        /// Designer variable used to keep track of non-visual components.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panCommand = new System.Windows.Forms.Panel();
            this.labDeviceSelectedList = new DevComponents.DotNetBar.LabelX();
            this.btnRemoveAll = new DevComponents.DotNetBar.ButtonX();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveOne = new DevComponents.DotNetBar.ButtonX();
            this.btnAddOne = new DevComponents.DotNetBar.ButtonX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panDeviceList = new WMDS.core.form.table.DeviceListTableSmallPanel();
            this.panSelectedDeviceList = new WMDS.core.form.table.DeviceListTableSmallPanel();
            this.panSelectedDeviceMain = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panCommand.SuspendLayout();
            this.panSelectedDeviceMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panCommand
            // 
            this.panCommand.Controls.Add(this.labDeviceSelectedList);
            this.panCommand.Controls.Add(this.btnRemoveAll);
            this.panCommand.Controls.Add(this.btnAddAll);
            this.panCommand.Controls.Add(this.btnRemoveOne);
            this.panCommand.Controls.Add(this.btnAddOne);
            this.panCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCommand.Location = new System.Drawing.Point(0, 0);
            this.panCommand.Margin = new System.Windows.Forms.Padding(0);
            this.panCommand.Name = "panCommand";
            this.panCommand.Size = new System.Drawing.Size(910, 40);
            this.panCommand.TabIndex = 3;
            // 
            // labDeviceSelectedList
            // 
            this.labDeviceSelectedList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDeviceSelectedList.Location = new System.Drawing.Point(7, 19);
            this.labDeviceSelectedList.Name = "labDeviceSelectedList";
            this.labDeviceSelectedList.Size = new System.Drawing.Size(212, 17);
            this.labDeviceSelectedList.TabIndex = 11;
            this.labDeviceSelectedList.Text = "Device Selected List";
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRemoveAll.Image = global::MidaNor.Properties.Resources.Button_Remove_All;
            this.btnRemoveAll.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnRemoveAll.Location = new System.Drawing.Point(389, 6);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(38, 28);
            this.btnRemoveAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnRemoveAll.TabIndex = 3;
            this.btnRemoveAll.Tooltip = "Add";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAddAll.Image = global::MidaNor.Properties.Resources.Button_Add_All;
            this.btnAddAll.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnAddAll.Location = new System.Drawing.Point(343, 6);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(38, 28);
            this.btnAddAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnAddAll.TabIndex = 2;
            this.btnAddAll.Tooltip = "Add";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnRemoveOne
            // 
            this.btnRemoveOne.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveOne.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRemoveOne.Image = global::MidaNor.Properties.Resources.Button_Remove_One;
            this.btnRemoveOne.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnRemoveOne.Location = new System.Drawing.Point(297, 6);
            this.btnRemoveOne.Name = "btnRemoveOne";
            this.btnRemoveOne.Size = new System.Drawing.Size(38, 28);
            this.btnRemoveOne.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnRemoveOne.TabIndex = 1;
            this.btnRemoveOne.Tooltip = "Add";
            this.btnRemoveOne.Click += new System.EventHandler(this.btnRemoveOne_Click);
            // 
            // btnAddOne
            // 
            this.btnAddOne.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddOne.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAddOne.Image = global::MidaNor.Properties.Resources.Button_Add_One;
            this.btnAddOne.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnAddOne.Location = new System.Drawing.Point(251, 6);
            this.btnAddOne.Name = "btnAddOne";
            this.btnAddOne.Size = new System.Drawing.Size(38, 28);
            this.btnAddOne.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnAddOne.TabIndex = 0;
            this.btnAddOne.Tooltip = "Add";
            this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // panDeviceList
            // 
            this.panDeviceList.DataGridAllowDrop = false;
            this.panDeviceList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDeviceList.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.highlighter1.SetHighlightOnFocus(this.panDeviceList, true);
            this.panDeviceList.Location = new System.Drawing.Point(0, 0);
            this.panDeviceList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panDeviceList.Name = "panDeviceList";
            this.panDeviceList.SelectedVisible = true;
            this.panDeviceList.Size = new System.Drawing.Size(910, 155);
            this.panDeviceList.TabIndex = 0;
            this.panDeviceList.RowDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.panDeviceList_RowDoubleClick);
            // 
            // panSelectedDeviceList
            // 
            this.panSelectedDeviceList.DataGridAllowDrop = true;
            this.panSelectedDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSelectedDeviceList.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.highlighter1.SetHighlightOnFocus(this.panSelectedDeviceList, true);
            this.panSelectedDeviceList.Location = new System.Drawing.Point(0, 40);
            this.panSelectedDeviceList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panSelectedDeviceList.Name = "panSelectedDeviceList";
            this.panSelectedDeviceList.SelectedVisible = true;
            this.panSelectedDeviceList.Size = new System.Drawing.Size(910, 349);
            this.panSelectedDeviceList.TabIndex = 1;
            this.panSelectedDeviceList.RowDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.panSelectedDeviceList_RowDoubleClick);
            this.panSelectedDeviceList.RowOrderChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.panSelectedDeviceList_RowOrderChanged);
            // 
            // panSelectedDeviceMain
            // 
            this.panSelectedDeviceMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panSelectedDeviceMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panSelectedDeviceMain.Controls.Add(this.panSelectedDeviceList);
            this.panSelectedDeviceMain.Controls.Add(this.panCommand);
            this.panSelectedDeviceMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSelectedDeviceMain.Location = new System.Drawing.Point(0, 155);
            this.panSelectedDeviceMain.Name = "panSelectedDeviceMain";
            this.panSelectedDeviceMain.Size = new System.Drawing.Size(910, 389);
            this.panSelectedDeviceMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panSelectedDeviceMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panSelectedDeviceMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panSelectedDeviceMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panSelectedDeviceMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panSelectedDeviceMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panSelectedDeviceMain.Style.GradientAngle = 90;
            this.panSelectedDeviceMain.TabIndex = 4;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandActionClick = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 155);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(910, 6);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 5;
            this.expandableSplitter1.TabStop = false;
            // 
            // Device2ListSmallPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panSelectedDeviceMain);
            this.Controls.Add(this.panDeviceList);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Device2ListSmallPanel";
            this.Size = new System.Drawing.Size(910, 544);
            this.Load += new System.EventHandler(this.DeviceGroupEditDeviceListPanel_Load);
            this.panCommand.ResumeLayout(false);
            this.panSelectedDeviceMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panCommand;
        private DevComponents.DotNetBar.ButtonX btnAddOne;
        private DevComponents.DotNetBar.ButtonX btnRemoveAll;
        private DevComponents.DotNetBar.ButtonX btnAddAll;
        private DevComponents.DotNetBar.ButtonX btnRemoveOne;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.LabelX labDeviceSelectedList;
        private DeviceListTableSmallPanel panDeviceList;
        private DeviceListTableSmallPanel panSelectedDeviceList;
        private DevComponents.DotNetBar.PanelEx panSelectedDeviceMain;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
    }


}
