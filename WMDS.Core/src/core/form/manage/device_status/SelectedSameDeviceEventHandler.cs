/*
 * Handler signature reporting a table and whether it was selected.
 */
namespace WMDS.core.form.manage.device_status
{
    public delegate void SelectedSameDeviceEventHandler(TaskStatusManagerTable table, bool bSelected);
}
