/*
 * Carries a ProgramThread progress count, the bytes done so far, which FormMain copies into its
 * progress bar.
 */
using System;

namespace Q1
{
    /// <summary>
    /// 编程进度事件参数
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// 已读写的字节数
        /// </summary>
        public int Progress { get; }
    }
}
