using System;

namespace Q1
{
    /// <summary>
    /// 编程信息事件参数
    /// </summary>
    public class InfoEventArgs : EventArgs
    {
        public InfoEventArgs(string info, int infoType, bool completed)
        {
            Info = info;
            InfoType = infoType;
            Completed = completed;
        }

        /// <summary>
        /// 信息内容
        /// </summary>
        public string Info { get; }

        /// <summary>
        /// 信息类型：1 提示，2 重试或取消，3 失败，4 成功
        /// </summary>
        public int InfoType { get; }

        /// <summary>
        /// 操作是否完成
        /// </summary>
        public bool Completed { get; }
    }
}
