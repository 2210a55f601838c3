using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 二维码显示帮助类
/// </summary>
///
namespace WMDS.core.form.barcode
{
    partial class BarcodeListPanel 
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labBarcode = new DevComponents.DotNetBar.LabelX();
            this.itemPanelBarcode = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // labBarcode
            // 
            // 
            // 
            // 
            this.labBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.labBarcode.Location = new System.Drawing.Point(0, 0);
            this.labBarcode.Name = "labBarcode";
            this.labBarcode.Size = new System.Drawing.Size(497, 27);
            this.labBarcode.TabIndex = 0;
            this.labBarcode.Text = "Barcode";
            this.labBarcode.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanelBarcode
            // 
            this.itemPanelBarcode.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanelBarcode.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelBarcode.ContainerControlProcessDialogKey = true;
            this.itemPanelBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanelBarcode.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
            this.itemPanelBarcode.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelBarcode.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelBarcode.Location = new System.Drawing.Point(0, 27);
            this.itemPanelBarcode.Name = "itemPanelBarcode";
            this.itemPanelBarcode.Size = new System.Drawing.Size(497, 368);
            this.itemPanelBarcode.TabIndex = 1;
            this.itemPanelBarcode.Text = "itemPanel1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.FontBold = true;
            this.buttonItem1.Image = global::MidaNor.Properties.Resources.Barcode_Location;
            this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Location Barcode";
            // 
            // BarcodeListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemPanelBarcode);
            this.Controls.Add(this.labBarcode);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BarcodeListPanel";
            this.Size = new System.Drawing.Size(497, 395);
            this.Load += new System.EventHandler(this.BarcodeListPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labBarcode;
        private DevComponents.DotNetBar.ItemPanel itemPanelBarcode;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
    }
}
