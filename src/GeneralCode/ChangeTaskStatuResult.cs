/*
 * Wrapper that ChangeTaskState deserializes after errorNum reads zero; only data, holding task_id
 * and status as strings, is returned.
 */
using System;
namespace Privilege.GeneralCode
{
    [Serializable]
    public class ChangeTaskStatuResult
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public ChangeTaskStatu data { get; set; }
    }

    public class ChangeTaskStatu
    {
        public string task_id { get; set; }
        public string status { get; set; }
    }
}
