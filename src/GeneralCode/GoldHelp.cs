using System;

namespace Privilege.GeneralCode
{
    /// <summary>
    /// 用于存储金币帮助数据
    /// </summary>
    [Serializable]
    public class GoldHelp
    {
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName { get; set; }
        /// <summary>
        /// 任务奖励
        /// </summary>
        public string TaskReward { get; set; }
        /// <summary>
        /// 任务类型
        /// </summary>
        public string TaskType { get; set; }
        /// <summary>
        /// 任务完成条件
        /// </summary>
        public string TaskRequirement { get; set; }
    }
}
