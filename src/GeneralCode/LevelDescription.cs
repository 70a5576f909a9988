using System;
namespace Privilege.GeneralCode
{
    /// <summary>
    /// 用于存储等级数据
    /// </summary>
    [Serializable]
    public class LevelDescription
    {
        /// <summary>
        /// 等级数值
        /// </summary>
        public int level { get; set; }
        /// <summary>
        /// 等级名字
        /// </summary>
        public string levelname { get; set; }
        /// <summary>
        /// 等级所拥有的金币总数
        /// </summary>
        public int djjl { get; set; }
    }
}
