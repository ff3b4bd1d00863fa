/*
 * Reads two Excel files into DataTables and pairs their sheets so a caller can compare them side
 * by side. With no sheet names, the sheets are paired by table name across both files. With sheet
 * names, the one table read from each side forms a single pair. ExcelFileComparerOption.Validate
 * belongs before the call, because GetCompareData branches only on the left sheet name.
 */
using MelteLin.Utils;
using NLog;
using System.Data;

namespace MelteLin.Logics
{
    public class ExcelFileCompareLogic
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Runs the blocking read on a thread-pool thread so the caller is not held while both
        /// files load.
        /// </summary>
        public static async Task<List<KeyValuePair<DataTable, DataTable>>> GetCompareDataAsync(ExcelFileComparerOption option)
        {
            return await Task.Run(() =>
            {
                return GetCompareData(option);
            });
        }
        public static List<KeyValuePair<DataTable, DataTable>> GetCompareData(ExcelFileComparerOption option)
        {
            List<KeyValuePair<DataTable, DataTable>> compareData = new List<KeyValuePair<DataTable, DataTable>>();
            try
            {
                logger.Info("读入：" + option.LeftFilePath);
                List<DataTable> leftDataTables = NPoiUtils.ReadAllCellData(option.LeftFilePath, option.LeftFileSheet);

                logger.Info("读入：" + option.RightFilePath);
                List<DataTable> rightDataTables = NPoiUtils.ReadAllCellData(option.RightFilePath, option.RightFileSheet);

                // Example: left tables A and B with right tables B and C give (A,null), (B,B) and
                // (null,C). A null on either side marks a sheet that exists in one file only.
                if (string.IsNullOrEmpty(option.LeftFileSheet))
                {
                    foreach (DataTable leftData in leftDataTables)
                    {
                        DataTable? rightDataTable = rightDataTables.FirstOrDefault(x => x.TableName == leftData.TableName);
                        compareData.Add(new KeyValuePair<DataTable, DataTable>(leftData, rightDataTable));
                    }
                    foreach (var rightDataTable in rightDataTables.Where(x => !leftDataTables.Any(y => y.TableName == x.TableName)))
                    {
                        compareData.Add(new KeyValuePair<DataTable, DataTable>(null, rightDataTable));
                    }
                }
                else
                {
                    // Only the left name is tested here, and Validate rejects a left name given
                    // without a right one. An empty table list on either side puts a null in that
                    // slot.
                    compareData.Add(new KeyValuePair<DataTable, DataTable>(leftDataTables.FirstOrDefault(), rightDataTables.FirstOrDefault()));
                }

            }
            catch (Exception exp)
            {
                // Any failure is logged, and the pairs gathered so far are returned, possibly an
                // empty list.
                logger.Error(exp);
            }
            return compareData;
        }

    }

    public class ExcelFileComparerOption
    {
        public string LeftFilePath { get; set; }
        public string? LeftFileSheet { get; set; }
        public string RightFilePath { get; set; }
        public string? RightFileSheet { get; set; }

        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrWhiteSpace(LeftFilePath) ) 
            {
                yield return "请选择左侧比较文件。";
            }
            if (string.IsNullOrWhiteSpace(RightFilePath))
            {
                yield return "请选择右侧比较文件。";
            }
            // Counts the sheet names that are not blank. Exactly one means only one side named a
            // sheet, which is rejected; zero or two pass.
            if (new string?[] { LeftFileSheet, RightFileSheet }.Count(x => !string.IsNullOrWhiteSpace(x)) == 1)
            {
                yield return "如果一侧输入了工作表名，另一侧也必须输入工作表名。";
            }
        }
    }
}
