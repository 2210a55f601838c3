/*
 * Connects the network option page to the shared WMDSSetting instance. After the control loads, a
 * one-shot timer fills the deployment IP list, the ports, the broadcast address boxes, the
 * interval list and the startup-dialog flag from the settings. Choosing a deployment IP rewrites
 * the four broadcast address boxes through SetBroadcastLocationIP, and editing the deployment port
 * steps it past the broadcast port. Callers can ask DeploymentServerChanged and
 * BroadcastServerChanged whether the UI differs from the stored values, and OnOK writes the UI
 * back into the same instance. Labels are refreshed whenever the language setting raises
 * SettingUpdated.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.setting.type;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using DorriLor.help;


namespace WMDS.core.form.option
{
    /// <summary>
    /// 網路設定的控制項
    /// </summary>
    public partial class OptionNetworkPanel : UserControl
    {
        /// <summary>
        /// DeploymentServerPort舊的值
        /// </summary>
        private int m_txtDeploymentServerPortOldValue;

        public SuperTabItem TabItem { get; set; }

        public OptionNetworkPanel()
        {
            InitializeComponent();
        }

        private void PreferencesNetworkPanel_Load(object sender, EventArgs e)
        {
            // In design mode the control keeps its designer look: there is no language
            // subscription, no white background and no settings load.
            if (ProgramCore._IsDesignMode)
                return;

            //系統字串
            WMDSLanguage setting = WMDSLanguageHelper.GetWMDSLanguage();
            setting.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Applies the current strings once straight away, passing the language object as
            // sender because the handler casts sender to WMDSLanguage.
            this.language_SettingUpdated(setting, null);

            //背景顏色
            this.BackColor = Color.White;

            //啟動Load時刻，控制項顯示部分要稍微延遲
            this.timerLoad.Enabled = true;
        }

      
        /// <summary>
        /// 隨著語言改變，切換字串
        /// </summary>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender must be the WMDSLanguage whose strings are applied; the same Port string
            // labels the port fields of both groups.
            WMDSLanguage setting = (WMDSLanguage)sender;

            //UI文字
            FormStringHelper.SetUIText(this.gpanDeploymentServer, setting.PreferencesNetwork_DeploymentServer);
            FormStringHelper.SetUIText(this.labDeploymentServerIP, setting.PreferencesNetwork_IP);
            FormStringHelper.SetUIText(this.labDeploymentServerPort, setting.PreferencesNetwork_Port);
            FormStringHelper.SetUIText(this.gpanBroadcastServer, setting.PreferencesNetwork_BroadcastServer);
            FormStringHelper.SetUIText(this.chkBroadcastEnabled, setting.PreferencesNetwork_BroadcastLocation);
            FormStringHelper.SetUIText(this.labBroadcastInterval, setting.PreferencesNetwork_BroadcastInterval);
            FormStringHelper.SetUIText(this.labBroadcastServerPort, setting.PreferencesNetwork_Port);
            FormStringHelper.SetUIText(this.chkShowDialogAtStartup, setting.PreferencesNetworkMessage_ShowDialogAtStartup);
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the 30 ms timer fire only once, so Setting2UI runs a
            // single time after Load and not on every tick.
            this.timerLoad.Enabled = false;

            //啟動Load時刻，控制項顯示部分要稍微延遲
            Setting2UI();
        }

        private void cmbDeploymentServerIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDeploymentServerIP.Items.Count == 0)
            {
                this.SetBroadcastLocationIP("0.0.0.0");
                return;
            }
            // Changing the deployment IP overwrites whatever broadcast octets were shown with
            // values derived from the newly selected address.
            string ip = (string)this.cmbDeploymentServerIP.SelectedItem;
            this.SetBroadcastLocationIP(ip);
        }

        /// <summary>
        /// 從System Setting取值，設定在UI上
        /// </summary>
        private void Setting2UI()
        {
            WMDSSetting setting = WMDSSetting.GetInstance();

            //DeploymentServerIP
            this.cmbDeploymentServerIP.Items.Clear();
            // The items are rebuilt from the machine's current local addresses, so a stored IP
            // that is no longer present cannot be selected.
            List<string> ipList =NetworkHelper.GetLocalIPStringList();
            if (ipList != null)
            {
                foreach (string ip in ipList)
                {
                    this.cmbDeploymentServerIP.Items.Add(ip);
                }
            }

            // Assigning SelectedItem selects only when the stored string is among the items; a
            // successful selection raises SelectedIndexChanged, which refills the broadcast boxes.
            if (!IpHelper.IsNullOrEmpty(setting.DeploymentServerIP))
            {
                this.cmbDeploymentServerIP.SelectedItem = setting.DeploymentServerIP;
            }

            if (this.cmbDeploymentServerIP.SelectedItem == null && this.cmbDeploymentServerIP.Items.Count > 0)
            {
                this.cmbDeploymentServerIP.SelectedIndex = 0;
            }


            //DeploymentServerPort
            this.txtDeploymentServerPort.Value = setting.DeploymentServerPort;
            // Stored here so that txtDeploymentServerPort_ValueChanged can later tell whether the
            // user moved the port up or down.
            this.m_txtDeploymentServerPortOldValue = setting.DeploymentServerPort;

            //廣播啟用
            this.chkBroadcastEnabled.Checked = setting.BroadcastEnabled;

            //"廣播位置，格式是192.168.1.13"
            string broadcastLocationIP = setting.GetBroadcastLocationIP();
            // With no stored broadcast address, the boxes are derived from the selected deployment
            // IP by reusing the selection handler. A stored address replaces the values derived
            // when the IP was selected.
            if (IpHelper.IsNullOrEmpty(broadcastLocationIP))
            {
                this.cmbDeploymentServerIP_SelectedIndexChanged(null, null);
            }
            else
            {
                this.SetBroadcastLocationIP(broadcastLocationIP);
            }




            //BroadcastServerPort
            this.txtBroadcastServerPort.Text = setting.GetBroadcastServerPortString();


            //BroadcastServerInterval
            this.cmbBroadcastInterval.Items.Clear();
            List<string> intervalList = setting.GetBroadcastServerIntervalNameList();
            if (intervalList != null)
            {
                foreach (string interval in intervalList)
                {
                    this.cmbBroadcastInterval.Items.Add(interval);
                }
            }
            if (this.cmbBroadcastInterval.Items.Count > 0)
            {
                // GetValue's result is used directly as the list index, so the order of
                // GetBroadcastServerIntervalNameList must match the numbering that
                // BroadcastServerIntervalHelper gives each interval.
                int selectIndex = BroadcastServerIntervalHelper.GetValue(setting.BroadcastServerInterval);
                this.cmbBroadcastInterval.SelectedIndex = selectIndex;
            }


            //ShowDialogAtStartup
            this.chkShowDialogAtStartup.Checked = setting.ShowDialogAtStartup;
        }

        /// <summary>
        /// 對話框OK時，把使用者在UI上的資料值，存到Instance
        /// </summary>
        public void OnOK()
        {
            // Copies the UI into the shared settings instance. The interval is mapped back from
            // its display name, and the broadcast port is parsed from the control's text with
            // NumberHelper.ToInt.
            WMDSSetting setting = WMDSSetting.GetInstance();

            //DeploymentServerIP
            string ip = (string)this.cmbDeploymentServerIP.SelectedItem;

            //DeploymentServerPort
            int port = this.txtDeploymentServerPort.Value;

            setting.DeploymentServerIP = ip;
            setting.DeploymentServerPort = port;


            //BroadcastEnabled
            bool broadcastEnabled = this.chkBroadcastEnabled.Checked;

            //BroadcastLocation
            string broadcastLocationIP = this.GetBroadcastLocationIP();

            //BroadcastServerInterval
            BroadcastServerInterval interval = BroadcastServerIntervalHelper.ToBroadcastServerInterval((string)this.cmbBroadcastInterval.SelectedItem);

            //BroadcastServerPort
            int broadcastServerPort =DorriLor.commons.help.NumberHelper.ToInt( this.txtBroadcastServerPort.Text);

            setting.BroadcastEnabled = broadcastEnabled;
            setting.BroadcastServerInterval = interval;
            setting.BroadcastServerPort = broadcastServerPort;


            //ShowDialogAtStartup
            setting.ShowDialogAtStartup = this.chkShowDialogAtStartup.Checked;
        }

        /// <summary>
        /// Keeps the deployment port from equalling the broadcast port by stepping one further in
        /// the direction the user moved. Example: with broadcast 5001 and old value 5000, entering
        /// 5001 gives 5002; with old value 5002, entering 5001 gives 5000.
        /// </summary>
        private void txtDeploymentServerPort_ValueChanged(object sender, EventArgs e)
        {
            //和廣播的Port會不一樣
            int deploymentServerPort = this.txtDeploymentServerPort.Value;
            int broadcastServerPort = this.txtBroadcastServerPort.Value;
            if (deploymentServerPort == broadcastServerPort)
            {
                // A value equal to the old value also takes the downward branch.
                if (deploymentServerPort > this.m_txtDeploymentServerPortOldValue )
                {
                    this.txtDeploymentServerPort.Value = deploymentServerPort + 1;
                }
                else
                {
                    this.txtDeploymentServerPort.Value = deploymentServerPort - 1;
                }
            }

            // Records the value handled this time as the reference for the next change.
            this.m_txtDeploymentServerPortOldValue = deploymentServerPort;
        }

        /// <summary>
        /// 取得UI上的廣播IP
        /// </summary>
        /// <returns>廣播位置IP</returns>
        private string GetBroadcastLocationIP()
        {
            return
                this.txtBroadcastLocation1.Text + "." +
                this.txtBroadcastLocation2.Text + "." +
                this.txtBroadcastLocation3.Text + "." +
                this.txtBroadcastLocation4.Text;
        }

        /// <summary>
        /// 設定廣播IP
        /// </summary>
        /// <param name="ip">廣播位置IP</param>
        private void SetBroadcastLocationIP(string ip)
        {
            int[] splitIP =WMDSSettingNetworkHelper.ToBroadcastIP(ip);
            if (splitIP == null)
            {
                // When ToBroadcastIP returns null, all four boxes are reset to 0.
                this.ClearBroadcastLocationIP();
                return;
            }

            // Any exception during assignment, such as indexing past the end of an array shorter
            // than four, resets all the boxes, so no mix of old and new octets remains.
            try
            {
                this.txtBroadcastLocation1.Value = splitIP[0];
                this.txtBroadcastLocation2.Value = splitIP[1];
                this.txtBroadcastLocation3.Value = splitIP[2];
                this.txtBroadcastLocation4.Value = splitIP[3];
            }
            catch
            {
                this.ClearBroadcastLocationIP();
            }
        }

        /// <summary>
        /// 把廣播IP設為空
        /// </summary>
        private void ClearBroadcastLocationIP()
        {
            // Zero lies inside the 0–255 range set on every box in the designer.
            this.txtBroadcastLocation1.Value = 0;
            this.txtBroadcastLocation2.Value = 0;
            this.txtBroadcastLocation3.Value = 0;
            this.txtBroadcastLocation4.Value = 0;
        }

        /// <summary>
        /// 檢查伺服器端是否有修改過
        /// </summary>
        public bool DeploymentServerChanged()
        {
            WMDSSetting setting = WMDSSetting.GetInstance();
            string deploymentServerIPSetting = setting.DeploymentServerIP;
            int deploymentServerPortSetting = setting.DeploymentServerPort;
            bool showDialogAtStartup = setting.ShowDialogAtStartup;

            string deploymentServerIPUI = (string)this.cmbDeploymentServerIP.SelectedItem;
            int deploymentServerPortUI = this.txtDeploymentServerPort.Value;
            bool showDialogAtStartupUI = this.chkShowDialogAtStartup.Checked;



            if (string.IsNullOrEmpty(deploymentServerIPSetting)) return true;

            if (deploymentServerPortSetting <= 0) return true;

            if (deploymentServerIPSetting.Equals("0.0.0.0")) return true;



             //伺服器IP不一樣
            if (!deploymentServerIPSetting.Equals(deploymentServerIPUI)) 
            {
                // A null UI selection never equals a stored non-empty IP, so it also reports a
                // change.
                return true;
            }
            //伺服器Port不一樣
            if (deploymentServerPortSetting != deploymentServerPortUI) 
            {
                return true;
            }

            //啟動時顯示對話框不一樣
            if (showDialogAtStartup != showDialogAtStartupUI) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 檢查客戶端是否有修改過
        /// </summary>
        public bool BroadcastServerChanged()
        {
            // Compares each broadcast field with the stored settings and returns true at the first
            // difference, checking in this order: the address string, the interval mapped from its
            // display name, the port parsed from text, then the enabled flag.
            WMDSSetting setting = WMDSSetting.GetInstance();

            //廣播IP不一樣
            if (this.GetBroadcastLocationIP() != setting.GetBroadcastLocationIP()) return true;

             //廣播間隔不一樣
            if (BroadcastServerIntervalHelper.ToBroadcastServerInterval((string)this.cmbBroadcastInterval.SelectedItem) != setting.BroadcastServerInterval) return true;

            //廣播Port不一樣
            if (DorriLor.commons.help.NumberHelper.ToInt(this.txtBroadcastServerPort.Text) != setting.BroadcastServerPort) return true;

            //廣播啟用不一樣
            if (this.chkBroadcastEnabled.Checked !=  setting.BroadcastEnabled)
            { 
                return true;
            }



            return false;
        }
    }
}
