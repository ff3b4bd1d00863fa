/*
 * Holds static process-wide values: a settable cached working directory and the time the type's
 * static fields were initialized.
 */
using System;

namespace BravaTor.Utils
{
    public class GlobalData
    {
        /// <summary>
        /// 内部缓存的工作目录
        /// </summary>
        public static string WorkDirectory { get; set; }
        /// <summary>
        /// 启动时间
        /// </summary>
        public static readonly DateTime StartupTime = DateTime.Now;
    }
}
