using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.form.help;

namespace WMDS.core.form.option
{
    partial class OptionLanguageDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionLanguageDialog));
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.btnResetToDefault = new DevComponents.DotNetBar.ButtonItem();
            this.panCommand = new DevComponents.DotNetBar.PanelEx();
            this.cmbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.advPropertyGrid = new DevComponents.DotNetBar.AdvPropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.panCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel,
            this.btnResetToDefault});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(624, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barDevice.TabIndex = 38;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "bar1";
            // 
            // btnOK
            // 
            this.btnOK.BeginGroup = true;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnResetToDefault
            // 
            this.btnResetToDefault.BeginGroup = true;
            this.btnResetToDefault.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnResetToDefault.Image = global::MidaNor.Properties.Resources.Button_Resume24;
            this.btnResetToDefault.Name = "btnResetToDefault";
            this.btnResetToDefault.Text = "Reset to default";
            this.btnResetToDefault.Click += new System.EventHandler(this.btnResetToDefault_Click);
            // 
            // panCommand
            // 
            this.panCommand.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panCommand.Controls.Add(this.cmbLanguage);
            this.panCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panCommand.Location = new System.Drawing.Point(0, 494);
            this.panCommand.Name = "panCommand";
            this.panCommand.Size = new System.Drawing.Size(624, 42);
            this.panCommand.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panCommand.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panCommand.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panCommand.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panCommand.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panCommand.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panCommand.Style.GradientAngle = 90;
            this.panCommand.TabIndex = 40;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbLanguage.DisplayMember = "Text";
            this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.ItemHeight = 17;
            this.cmbLanguage.Location = new System.Drawing.Point(10, 10);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(168, 23);
            this.cmbLanguage.Sorted = true;
            this.cmbLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbLanguage.TabIndex = 3;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // advPropertyGrid
            // 
            this.advPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advPropertyGrid.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advPropertyGrid.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.advPropertyGrid.HelpType = DevComponents.DotNetBar.ePropertyGridHelpType.Tooltip;
            this.advPropertyGrid.Location = new System.Drawing.Point(0, 33);
            this.advPropertyGrid.Name = "advPropertyGrid";
            this.advPropertyGrid.Size = new System.Drawing.Size(624, 461);
            this.advPropertyGrid.TabIndex = 1;
            // 
            // OptionLanguageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 536);
            this.Controls.Add(this.advPropertyGrid);
            this.Controls.Add(this.panCommand);
            this.Controls.Add(this.barDevice);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "OptionLanguageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Language";
            this.Load += new System.EventHandler(this.UpdateLanguageForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionLanguageDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.panCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Bar barDevice;
        private ButtonItem btnOK;
        private ButtonItem btnCancel;
        private ButtonItem btnResetToDefault;
        private PanelEx panCommand;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        private AdvPropertyGrid advPropertyGrid;
    }

}
