/*
 * Pairs a task with a web log task type; ToString renders both as "[Type=...,Task=...]".
 */
using System;
using WMDS.core.data.obj.task;
using WMDS.core.web_service.task.type;

namespace WMDS.core.web_service
{
    public class WebLogTaskItem
    {
        public WebLogTaskType Type { get; set; }

        public Task Task { get; set; }

        public override string ToString()
        {
            return "[Type=" + Type + ",Task=" + Task + "]";
        }
    }
}
