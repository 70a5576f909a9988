/*
 * Nested wrapper for the taskOrder response: API.GetTask returns data.task, the TaskInfo list
 * inside the data object.
 */
using System;
using System.Collections.Generic;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class GetTaskInfoResult
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public GetTaskInfoResultData data { get; set; }
    }

    public class GetTaskInfoResultData
    {
        public List<TaskInfo> task { get; set; }
    }
}
