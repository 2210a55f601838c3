using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WMDS.core.form.option
{
    partial class OptionNetworkDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionNetworkDialog));
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.panNetwork = new WMDS.core.form.option.OptionNetworkPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Name = "barDevice";
            this.barDevice.PaddingTop = 3;
            this.barDevice.Size = new System.Drawing.Size(451, 35);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barDevice.TabIndex = 37;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "bar1";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::MidaNor.Properties.Resources.Button_OK24;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::MidaNor.Properties.Resources.Button_Cancel24;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panNetwork
            // 
            this.panNetwork.BackColor = System.Drawing.Color.White;
            this.panNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panNetwork.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panNetwork.Location = new System.Drawing.Point(0, 35);
            this.panNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panNetwork.Name = "panNetwork";
            this.panNetwork.Size = new System.Drawing.Size(451, 318);
            this.panNetwork.TabIndex = 0;
            this.panNetwork.TabItem = null;
            // 
            // OptionNetworkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(451, 353);
            this.Controls.Add(this.panNetwork);
            this.Controls.Add(this.barDevice);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionNetworkDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Informat";
            this.Load += new System.EventHandler(this.ServerInformatForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private OptionNetworkPanel panNetwork;
        private Bar barDevice;
        private ButtonItem btnOK;
        private ButtonItem btnCancel;
    }

}
