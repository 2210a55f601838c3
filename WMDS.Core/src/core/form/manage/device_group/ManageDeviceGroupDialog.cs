/*
 * Lists device groups in a combo box and lets the user add, edit or delete one together with its
 * member devices. Load applies the language text and starts timerInit, whose tick fills the combo
 * from DeviceGroupDAO and the device panel from TransDeviceDAO. Add, Edit and Delete record
 * m_EditType and EditingDeviceGroup and switch the form into edit mode through
 * SetEditingEnabled(true). OK applies the recorded action through DeviceGroupDAO, saves the
 * settings file and reloads both lists, while Cancel returns to browse mode.
 * m_cmbDeviceGroup_SelectedIndexChanged mutes the combo's selection handler while the buttons
 * change the combo themselves.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using WMDS.core.data;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.data.obj;
using WMDS.core.form.manage.device_group;
using WMDS.core.form.option_security;
using WMDS.core.system.trans.data;
using WMDS.core.data.dao;

namespace WMDS.core.form.manage.device_group
{
	public partial class ManageDeviceGroupDialog : Form
	{
		[Serializable]
		private enum DeviceGroupEditEditType
		{
			None = 0,
			Add = 1,
			Update = 2,
			Remove = 3,
		}

		// 選取的裝置群組
		public string SelectedDeviceGroupUID { get; set; }

		/// <summary>
		/// This is the pending action that btnOK_Click applies. It is None outside an edit and is
		/// reset to None at the end of both OK and Cancel.
		/// </summary>
		private DeviceGroupEditEditType m_EditType;

		/// <summary>
		/// While this is false, cmbDeviceGroup_SelectedIndexChanged returns at once. The button
		/// handlers clear it so their own combo changes do not reload the panel or reset the
		/// buttons during an edit.
		/// </summary>
		private bool m_cmbDeviceGroup_SelectedIndexChanged = true;

		public ManageDeviceGroupDialog()
		{
			// 此為 Windows Form 設計工具所需的呼叫。
			InitializeComponent();
		}

		private void DeviceGroupEditDialog_Load(object sender, EventArgs e)
		{
			if (ProgramCore._IsDesignMode)
			{
				return;
			}

			this.Text = WMDS.info.WMDSProductFactory.GetAppName();
			this.Icon = WMDS.info.WMDSInfo.KEY_ICON_GROUP;

			WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
			language.SettingUpdated += new EventHandler(language_SettingUpdated);
			// The handler is also called directly so the current language is applied at load, not
			// only on later changes.
			language_SettingUpdated(language, null);

			// The lists are filled on the timer tick, which comes after Load has returned.
			timerInit.Enabled = true;
		}

		private void language_SettingUpdated(object sender, EventArgs e)
		{
			WMDSLanguage setting = (WMDSLanguage)sender;
			WMDS.core.form.help.FormStringHelper.SetUIText(this, setting.DeviceGroup_ManageDeviceGroup);

			WMDS.core.form.help.FormStringHelper.SetUIText(labDeviceGroup, setting.Features_DeviceGroup);
			WMDS.core.form.help.FormStringHelper.SetUIText(labDeviceGroupName, setting.DeviceGroup_DeviceGroupName);
			WMDS.core.form.help.FormStringHelper.SetUIText(btnAdd, setting.Button_Add);
			WMDS.core.form.help.FormStringHelper.SetUIText(btnEdit, setting.Button_Update);
			WMDS.core.form.help.FormStringHelper.SetUIText(btnDelete, setting.Button_Delete);
			WMDS.core.form.help.FormStringHelper.SetUIText(btnOK, setting.Button_OK);
			WMDS.core.form.help.FormStringHelper.SetUIText(btnCancel, setting.Button_Cancel);

			panEditDeviceList.SetDeviceSelectedListText(setting.DeviceGroup_GroupDeviceSelectedList);
		}

		#region private void timerInit_Tick(object sender, System.EventArgs e)

		private void timerInit_Tick(object sender, EventArgs e)
		{
			// The timer is switched off first so the lists are filled once per Load.
			timerInit.Enabled = false;
			cmbDeviceGroup_Init();
			panEditDeviceList_Init();
		}

		private void cmbDeviceGroup_Init()
		{
			cmbDeviceGroup.Items.Clear();

			int i = 0;
			// The first item is the default when SelectedDeviceGroupUID is empty or matches no
			// group; if several groups match, the last match wins.
			int iSelect = 0;

			List<DeviceGroup> lst = WMDS.core.data.dao.DeviceGroupDAO.GetInstance().GetDeviceGroupWithSystemGroupList(false);
			if (lst != null && lst.Count > 0)
			{
				foreach (DeviceGroup dg in lst)
				{
					cmbDeviceGroup.Items.Add(dg);
					if (!string.IsNullOrEmpty(SelectedDeviceGroupUID))
					{
						if (dg.DeviceGroupUID == SelectedDeviceGroupUID)
						{
							iSelect = i;
						}
					}
					i++;
				}
			}

			if (cmbDeviceGroup.Items.Count > 0)
			{
				// Changing SelectedIndex normally raises SelectedIndexChanged, which fills the
				// name box and the panel's selected devices for that group.
				cmbDeviceGroup.SelectedIndex = iSelect;
			}
		}

		private void panEditDeviceList_Init()
		{
			List<TransDevice> allTransDeviceList = WMDS.core.data.dao.TransDeviceDAO.GetInstance().GetTransDeviceListForDefaultGroup();
			panEditDeviceList.SetConnectedDeviceList(allTransDeviceList);
		}

		#endregion

		#region public string GetSelectedDeviceGroupUID()

		public string GetSelectedDeviceGroupUID()
		{
			if (cmbDeviceGroup.Items.Count <= 0)
			{
				return null;
			}

			DeviceGroup dg = (DeviceGroup)cmbDeviceGroup.SelectedItem;
			if (dg != null)
			{
				return dg.DeviceGroupUID;
			}
			else
			{
				return null;
			}
		}

		#endregion

		#region private void btnAdd_Click(object sender, System.EventArgs e)
		// 新增
		#region private DeviceGroup EditingDeviceGroup
		private DeviceGroup EditingDeviceGroup
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// True locks the combo and Add/Edit/Delete, unlocks OK/Cancel, shows the name box and
		/// makes the device panel editable. False reverses each of these.
		/// </summary>
		private void SetEditingEnabled(bool enabled)
		{
			if (enabled)
			{
				cmbDeviceGroup.Enabled = false;
				btnAdd.Enabled = false;
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;

				btnOK.Enabled = true;
				btnCancel.Enabled = true;

				labDeviceGroupName.Visible = true;
				txtDeviceGroupName.Visible = true;

				panEditDeviceList.SetEditingEnabled(true);
			}
			else
			{
				cmbDeviceGroup.Enabled = true;
				btnAdd.Enabled = true;
				btnEdit.Enabled = true;
				btnDelete.Enabled = true;

				btnOK.Enabled = false;
				btnCancel.Enabled = false;

				labDeviceGroupName.Visible = false;
				txtDeviceGroupName.Visible = false;

				panEditDeviceList.SetEditingEnabled(false);
			}
		}

		private void cmbDeviceGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_cmbDeviceGroup_SelectedIndexChanged)
			{
				return;
			}

			DeviceGroup dg = null;
			if (cmbDeviceGroup.Items.Count > 0)
			{
				dg = (DeviceGroup)cmbDeviceGroup.SelectedItem;
			}

			if (dg == null)
			{
				return;
			}

			txtDeviceGroupName.Text = dg.DeviceGroupName;

			SetEditingEnabled(false);
			// SetEditingEnabled(false) re-enables Edit and Delete, so they are turned off here and
			// turned back on below only for a group that is neither IsAll nor IsNone.
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;

			if (dg.IsAll)
			{
				panEditDeviceList.SetSelectedTransDeviceList(null);
				return;
			}
			else if (dg.IsNone)
			{
				panEditDeviceList.SetSelectedTransDeviceList(null);
				return;
			}

			btnEdit.Enabled = true;
			btnDelete.Enabled = true;

			// Only a regular group reaches this point, and its member devices become the panel's
			// selection.
			List<TransDevice> selectedTransDeviceList = WMDS.core.data.dao.TransDeviceDAO.GetInstance().GetTransDeviceListForGroup(dg);
			panEditDeviceList.SetSelectedTransDeviceList(selectedTransDeviceList);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (!OptionSecurityAskHelper.btnAddDeviceGroupEnabled())
			{
				return;
			}

			// The selection handler is muted while the placeholder group is added and selected.
			// Otherwise it would call SetEditingEnabled(false) and undo the edit mode set just
			// above.
			m_cmbDeviceGroup_SelectedIndexChanged = false;

			m_EditType = DeviceGroupEditEditType.Add;

			SetEditingEnabled(true);

			EditingDeviceGroup = DeviceGroup.NewDeviceGroup();
			// The placeholder shows a localized caption in the combo, but the name box is cleared
			// so the user types the real name, which btnOK_Click then writes into DeviceGroupName.
			EditingDeviceGroup.DeviceGroupName = DorriLor.commons.help.StringHelper.ToString(WMDSLanguageHelper.GetWMDSLanguage().Features_AddDeviceGroup);
			cmbDeviceGroup.Items.Add(EditingDeviceGroup);

			int i = cmbDeviceGroup.Items.IndexOf(EditingDeviceGroup);
			cmbDeviceGroup.SelectedIndex = i;
			
			txtDeviceGroupName.Text = "";

			panEditDeviceList.SetSelectedTransDeviceList(null);

			m_cmbDeviceGroup_SelectedIndexChanged = true;
		}
		#endregion

		#region private void btnEdit_Click(object sender, System.EventArgs e)
		// 編輯
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (!OptionSecurityAskHelper.btnEditDeviceGroupEnabled())
			{
				return;
			}

			m_cmbDeviceGroup_SelectedIndexChanged = false;
			m_EditType = DeviceGroupEditEditType.Update;
			EditingDeviceGroup = (DeviceGroup)cmbDeviceGroup.SelectedItem;

			SetEditingEnabled(true);
			m_cmbDeviceGroup_SelectedIndexChanged = true;
		}
		#endregion

		#region private void btnDelete_Click(object sender, System.EventArgs e)
		// 刪除
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (!OptionSecurityAskHelper.btnDeleteDeviceGroupEnabled())
			{
				return;
			}

			m_cmbDeviceGroup_SelectedIndexChanged = false;
			m_EditType = DeviceGroupEditEditType.Remove;
			EditingDeviceGroup = (DeviceGroup)cmbDeviceGroup.SelectedItem;

			SetEditingEnabled(true);

			// Delete uses edit mode only to lock the combo and enable OK/Cancel. The name box is
			// hidden and the device panel locked again because nothing is entered.
			labDeviceGroupName.Visible = false;
			txtDeviceGroupName.Visible = false;
			panEditDeviceList.SetEditingEnabled(false);

			m_cmbDeviceGroup_SelectedIndexChanged = true;
		}
		#endregion

		#region private void btnOK_Click(object sender, System.EventArgs e)
		// 完成
		private void btnOK_Click(object sender, EventArgs e)
		{
			switch (m_EditType)
			{
				case DeviceGroupEditEditType.Add:
				case DeviceGroupEditEditType.Update:

					string deviceGroupNmae = txtDeviceGroupName.Text;
					// When the DAO reports a match for the typed name, the box turns red and the
					// method returns, leaving the dialog in edit mode so the name can be changed.
					if(WMDS.core.data.dao.DeviceGroupDAO.GetInstance().EqualsDeviceGroupName(EditingDeviceGroup, deviceGroupNmae))
					{
						highlighter1.SetHighlightColor(txtDeviceGroupName, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
						return;
					}
					highlighter1.SetHighlightColor(txtDeviceGroupName, DevComponents.DotNetBar.Validator.eHighlightColor.None);

					// The panel's own check can also stop the save; no group data has been changed
					// yet at this point.
					if (!panEditDeviceList.IsOK(null))
					{
						return;
					}

					EditingDeviceGroup.DeviceGroupName = txtDeviceGroupName.Text;

					// 刪除所有群組裡面的裝置
					EditingDeviceGroup.RemoveTransDeviceAll();

					// Membership is rebuilt from scratch: every device was removed above and each
					// non-null selected device is added back, so deselected devices drop out.
					List<TransDevice> allTransDeviceList = panEditDeviceList.GetSelectedDeviceList();
					if (allTransDeviceList != null && allTransDeviceList.Count > 0)
					{
						foreach (TransDevice trans in allTransDeviceList)
						{
							if (trans != null)
							{
								EditingDeviceGroup.AddTransDevice(trans);
							}
						}
					}

					if (m_EditType == DeviceGroupEditEditType.Add)
					{
						WMDS.core.data.dao.DeviceGroupDAO.GetInstance().AddDeviceGroup(EditingDeviceGroup);
					}
					else if (m_EditType == DeviceGroupEditEditType.Update)
					{
						WMDS.core.data.dao.DeviceGroupDAO.GetInstance().UpdateDeviceGroup(EditingDeviceGroup);
					}

					// 存檔
					DorriLor.commons.help.file.setting.AbstractXMLSetting<WMDS.core.data.WMDSData>.GetInstance().SaveEx(false);

					EditingDeviceGroup = null;
					break;

				case DeviceGroupEditEditType.Remove:
					
					WMDS.core.data.dao.DeviceGroupDAO.GetInstance().DeleteDeviceGroup(EditingDeviceGroup);

					// 存檔
					DorriLor.commons.help.file.setting.AbstractXMLSetting<WMDS.core.data.WMDSData>.GetInstance().SaveEx(false);
					break;
			}
			// The combo is rebuilt from the DAO, which drops any Add placeholder and reselects
			// SelectedDeviceGroupUID or the first group, and the form returns to browse mode.
			cmbDeviceGroup_Init();
			SetEditingEnabled(false);
			panEditDeviceList_Init();
			if (cmbDeviceGroup.Items.Count > 0)
			{
				DeviceGroup dg = (DeviceGroup)cmbDeviceGroup.SelectedItem;
				// Reloading can leave Edit and Delete enabled through SetEditingEnabled(false), so
				// they are disabled again when the IsNone group is selected.
				if (dg.IsNone)
				{
					btnEdit.Enabled = false;
					btnDelete.Enabled = false;
				}
			}
			m_EditType = DeviceGroupEditEditType.None;
		}
		#endregion

		#region private void btnCancel_Click(object sender, System.EventArgs e)
		// 取消
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// 還原狀態
			highlighter1.SetHighlightColor(this.txtDeviceGroupName, DevComponents.DotNetBar.Validator.eHighlightColor.None);
			highlighter1.SetHighlightColor(this.panEditDeviceList, DevComponents.DotNetBar.Validator.eHighlightColor.None);

			panEditDeviceList.ClearHighlightColor();

			SetEditingEnabled(false);
			panEditDeviceList_Init();

			// Only Add needs undoing in the combo, since Update and Remove change no group data
			// before OK.
			switch (this.m_EditType)
			{
				case DeviceGroupEditEditType.Add:
					if (EditingDeviceGroup != null)
					{
						cmbDeviceGroup.Items.Remove(EditingDeviceGroup);
					}
					EditingDeviceGroup = null;
					// With the placeholder gone, selecting index 0 normally runs the selection
					// handler, which reloads that group's name and devices.
					cmbDeviceGroup.SelectedIndex = 0;
					break;
			}

			m_EditType = DeviceGroupEditEditType.None;
		}
		#endregion


	}
}
