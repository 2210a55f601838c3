/*
 * Shows a caption label above a vertically scrolling panel of barcode buttons, each pairing a text
 * with an image. On load, outside design mode, the control subscribes to the language setting so
 * the caption follows language changes, applies the current text once, and empties the panel.
 * Callers then fill the panel with AddBarcode and reset it with ClearBarcodeItems.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WMDS.info;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;

/// <summary>
/// 二维码显示帮助类
/// </summary>
///
namespace WMDS.core.form.barcode
{
    /// <summary>
    /// Location设定情报表示用Panel
    /// </summary>
    public partial class BarcodeListPanel : UserControl
    {
        public BarcodeListPanel()
        {
            InitializeComponent();
        }

        private void BarcodeListPanel_Load(Object sender, EventArgs e)
        { 
            // Skipped in design mode so the designer never reaches the language settings.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new System.EventHandler(language_SettingUpdated);
            // Called once directly because the subscription only fires on later changes; the
            // language object is passed as sender because the handler casts it.
            language_SettingUpdated(language, null);
            // Removes the placeholder item the designer put into the panel, so only barcodes added
            // at runtime appear.
            ClearBarcodeItems();
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender must be a WMDSLanguage, or the cast throws.
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(labBarcode, language.BarcodeSetting_Barcode);
        }

        /// <summary>
        /// Barcodeの追加
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="barcode">Image</param>
        public void AddBarcode(String text, Image barcode)
        {
            DevComponents.DotNetBar.ButtonItem button = new DevComponents.DotNetBar.ButtonItem();
            button.Text = text;
            button.Tooltip = text;
            button.Image = barcode;
            // Runtime buttons show their image below the text, unlike the designer placeholder,
            // which shows it on the right.
            button.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            itemPanelBarcode.Items.Add(button);
            // Repaints the panel so the new item shows at once.
            this.itemPanelBarcode.Refresh();
        }

        /// <summary>
        /// Barcodeの全クリア
        /// </summary>
        public void ClearBarcodeItems()
        {
            this.itemPanelBarcode.Items.Clear();
            this.itemPanelBarcode.Refresh();
        }

    }
}
