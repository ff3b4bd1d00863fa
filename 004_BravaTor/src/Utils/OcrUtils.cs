using PaddleOCRSharp;
using System;
using System.Drawing;
using System.Threading.Tasks;

namespace BravaTor.Utils
{
    /// <summary>
    /// PaddleOcrSharp实例
    /// </summary>
    public static class OcrUtils
    {
        private static PaddleOCREngine _engine;
        private static readonly object _engineLock = new object();
        /// <summary>
        /// 获取PaddleOcrSharp实例
        /// </summary>
        /// <returns></returns>
        private static PaddleOCREngine GetEngine()
        {
            // Lazy creation under a lock, so two threads calling at once build only one engine.
            lock (_engineLock)
            {
                if (_engine == null)
                {
                    //初始化Ocr引擎
                    _engine = new PaddleOCREngine(null, new OCRParameter());
                }
            }
            return _engine;
        }

        /// <summary>
        /// 异步识别图像中的文本
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static async Task<OCRResult> DetectTextAsync(Image img)
        {
            return await Task.Run(() =>
            {
                return DetectText(img);
            });
        }

        /// <summary>
        /// 识别图像中的文本
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static OCRResult DetectText(Image img)
        {
            // Every call shares the single cached engine; Dispose makes the next call build a
            // fresh one.
            return GetEngine().DetectText(img);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void Dispose()
        {
            _engine?.Dispose();
            // Cleared so a later DetectText rebuilds the engine rather than using a disposed one.
            _engine = null;
        }
    }
}
