/*
 * Edit mode for a task: None 0, Add 1, Update 2.
 */
using System;

namespace WMDS.core.form.task.type
{
    [Serializable]
    public enum TaskEditType
    {
        None = 0,
        Add = 1,
        Update = 2,
    }
}
