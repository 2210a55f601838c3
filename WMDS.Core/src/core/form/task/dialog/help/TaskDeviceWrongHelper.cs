/*
 * Declares a public helper class that has no members.
 */
using WMDS.core.data.help;
using WMDS.core.data.obj.task;

namespace WMDS.core.form.task.dialog.help
{
    public class TaskDeviceWrongHelper
    {

    }
}
