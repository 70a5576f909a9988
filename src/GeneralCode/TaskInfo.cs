using System;

namespace Privilege.GeneralCode
{
    /// <summary>
    /// 任务信息，对应一个UCTask
    /// </summary>
    [Serializable]
    public class TaskInfo
    {
        public string id { get; set; }
        public string appid { get; set; }
        public string taskid { get; set; }
        public string title { get; set; }
        public string bonus { get; set; }
        public string status { get; set; }
        public string exefile { get; set; }
    }
}
