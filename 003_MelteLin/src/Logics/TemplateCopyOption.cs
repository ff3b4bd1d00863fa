/*
 * Holds the settings for a template copy run: where the target files are, which template is copied
 * from, and the list of copy rules. Validate reports missing top-level settings first and then
 * each rule's own messages in rule order. One call can therefore return several messages.
 */
using MelteLin.Logics;
using MelteLin.Utils;
using System.Collections.Generic;
using System.Linq;

namespace MelteLin.Logics {
    public class TemplateCopyOption {
        /// <summary>
        /// 源文件所在的目录
        /// </summary>
        public string SourceFileDirectory { get; set; } = string.Empty;

        /// <summary>
        /// 文件名格式
        /// </summary>
        public string FileNamePattern { get; set; } = string.Empty;

        /// <summary>
        /// 复制源模板文件
        /// </summary>
        public string CopySourceTemplate { get; set; } = string.Empty;

        /// <summary>
        /// 包含子目录
        /// </summary>
        public bool ContainsSubDirectory { get; set; }

        /// <summary>
        /// 细化设置
        /// </summary>
        public List<TemplateCopyDetailOption> DetailOptions { get; set; } = new List<TemplateCopyDetailOption>();

        public IEnumerable<string> Validate() {
            if (string.IsNullOrEmpty(SourceFileDirectory)) {
                yield return "请选择文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern)) {
                yield return "请输入文件名格式。";
            }
            if (string.IsNullOrEmpty(CopySourceTemplate)) {
                yield return "请选择复制源模板文件。";
            }
            // An empty rule list is reported here, and the loop below then adds nothing.
            if (!DetailOptions.Any()) {
                yield return "请设置数据修改规则。";
            }

            // Rule messages carry no rule number, so two incomplete rules yield the same text
            // twice.
            foreach (var option in DetailOptions) {
                foreach (var msg in option.Validate()) {
                    yield return msg;
                }
            }
        }
    }
}
