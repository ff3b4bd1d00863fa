// Stand-in for the Aliyun OSS client (Fenratra.AliYun.OssHelper): the licence store on a cloud server.
// A licence server is not rebuilt here; this stand-in always refuses, so a refresh never extends a key.
namespace Fenratra.AliYun
{
    public class OssHelper
    {
        public OssHelper(string endpoint, string accessKeyId, string accessKeySecret)
        {
        }

        /// <summary>
        /// 远程授权存储不可用：总是找不到对象。
        /// </summary>
        public string? GetStringObject(string bucketName, string key)
        {
            return null;
        }
    }
}
