/*
 * Sets built-in document properties on every Excel file that matches a pattern. There are two
 * routes. UpdateProperties drives a background Excel instance through COM, and
 * UpdatePropertiesWithClosedXml rewrites each file with ClosedXML; UpdatePropertiesAsync runs the
 * ClosedXML route. Both take property names and values from
 * ExcelPropertyUpdateOption.PropertyValues, and each file has its own try, so one failure does not
 * stop the others.
 */
using MelteLin.Utils;
using NLog;




namespace MelteLin.Logics
{
    public class ExcelPropertyUpdateLogic
    {

        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        public static async Task UpdatePropertiesAsync(ExcelPropertyUpdateOption option)
        {
            await Task.Run(() =>
            {
                UpdatePropertiesWithClosedXml(option);
            });
        }

        public static void UpdateProperties(ExcelPropertyUpdateOption option)
        {
            List<string> mFiles = EtkFileUtils.GetExcelFiles(option.SourceFileDirectory, option.FileNamePattern, option.ContainsSubDirectory, false);
            // One Excel instance serves every file; if it cannot be created, no file is processed.
            var app = MsExcelUtils.NewExcelApplicationForBackground();
            if (app == null)
            {
                return;
            }

            foreach (string mFile in mFiles)
            {
                try
                {
                    // A null book is skipped without a log entry.
                    var book = MsExcelUtils.OpenExcelFile(app, mFile, false, false);

                    if (book == null)
                    {
                        continue;
                    }
                    // The collection is indexed by name, so each key must be an Excel built-in
                    // property name such as Title or Author.
                    var properties = (Microsoft.Office.Core.DocumentProperties)book.BuiltinDocumentProperties;
                    foreach (var propertyValue in option.PropertyValues)
                    {
                        properties[propertyValue.Key].Value = propertyValue.Value;
                    }
                    // The book is saved in place first, because Close(false) closes it without
                    // saving changes.
                    book.Save();
                    book.Close(false);
                    logger.Info("属性修改成功：" + mFile);
                }
                catch (Exception exp)
                {
                    logger.Error("属性修改失败：" + mFile + " " + exp.Message);
                    logger.Error(exp);
                }
            }
            // Excel is quit once, after the last file.
            app.Quit();
        }

        public static void UpdatePropertiesWithClosedXml(ExcelPropertyUpdateOption option)
        {
            List<string> mFiles = EtkFileUtils.GetExcelFiles(option.SourceFileDirectory, option.FileNamePattern, option.ContainsSubDirectory, false);
            foreach (string mFile in mFiles)
            {
                try
                {
                    // The workbook is read from a copy in memory: saving copies the source it was
                    // loaded from, and FileMode.Create has already emptied the file.
                    using var workbook = new ClosedXML.Excel.XLWorkbook(new MemoryStream(File.ReadAllBytes(mFile)));
                    // Properties are applied in memory before the target file is opened for
                    // writing, so a failure at this step leaves the file untouched.
                    ClosedXmlUtils.UpdateFileProperties(workbook, option.PropertyValues);
                    using var stream = new FileStream(mFile, FileMode.Create);
                    workbook.SaveAs(stream);
                    logger.Info("属性修改成功：" + mFile);
                }
                catch (Exception exp)
                {
                    logger.Error("属性修改失败：" + mFile + " " + exp.Message);
                    logger.Error(exp);
                }
            }
        }

    }



    public class ExcelPropertyUpdateOption
    {
        public string SourceFileDirectory { get; set; }
        public bool ContainsSubDirectory { get; set; } = true;
        public string FileNamePattern { get; set; }
        public Dictionary<string, string> PropertyValues { get; set; } = new Dictionary<string, string>();


        /// <summary>
        /// All three checks run, so a blank directory, a blank pattern and an empty property map
        /// together give three messages.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrEmpty(SourceFileDirectory))
            {
                yield return "请选择文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern))
            {
                yield return "请输入匹配文件名。";
            }
            if (!PropertyValues.Any())
            {
                yield return "请设置修改属性。";
            }
        }

    }
}
