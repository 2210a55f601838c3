using TORMEZO.core.data.help;
using TORMEZO.core.data.obj.task;

namespace TORMEZO.core.form.task.dialog.help
{
    /// <summary>
    /// Has no members; the device checks live in TransDeviceWrongHelper.
    /// </summary>
    public class TaskDeviceWrongHelper
    {

    }
}
