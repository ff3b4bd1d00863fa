/*
 * Runs user-supplied C# script files through the Roslyn scripting API against every Excel file
 * matched under a directory. For each file and each configured script, a new
 * ExcelScriptExecuteInstance holds the file path, the opened workbook and the script's arguments,
 * and it is passed as the script globals. Script code can therefore read ExcelFile, WorkBook,
 * Arguments and logger directly. A failure in any script is logged and skips the remaining scripts
 * for that file only; later files still run.
 */
namespace MelteLin.Logics;

using System.Text;
using NPOI.SS.UserModel;
using NLog;
using MelteLin.Utils;
using MelteLin.Core.Com;
using Microsoft.CodeAnalysis.Scripting;
using Microsoft.CodeAnalysis.CSharp.Scripting;

public class CSharpScriptExecuteLogic
{

    private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

    #region Types

    /// <summary>
    /// Its public members are what a script can use by bare name, because the instance is passed as
    /// the globals object.
    /// </summary>
    public class ExcelScriptExecuteInstance : IDisposable
    {

        public readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        #region Properties

        public string ExcelFile { get; set; }

        public IWorkbook WorkBook { get; set; } 

        public string[] Arguments { get; set; }

        #endregion

        public void Dispose()
        {
            // Disposing closes this script's own workbook.
            this.WorkBook?.Close();
        }
    }
    #endregion

    public static async Task ExecuteCSharpScriptAsync(CSharpScriptExecuteOption option)
    {
        await Task.Run(() => {

            ExecuteCSharpScript(option);

        });
    }

    public static void ExecuteCSharpScript(CSharpScriptExecuteOption option)
    {

        // Each script opens the file afresh, so it sees what the script before it saved; nothing
        // here writes it back to disk.
        var excelFiles = EtkFileUtils.GetExcelFiles(option.ExcelDirectory, option.FileNamePattern, option.ContainsSubDirectory, false);

        var scriptOptions = ScriptOptions.Default
                                // net48 上 Roslyn 不会自动引用这些程序集所依赖的程序集（NPOI.OOXML、NLog），故一并引用
                                .AddReferences(typeof(CSharpScriptUtils).Assembly, typeof(Console).Assembly, typeof(IWorkbook).Assembly, typeof(NPOI.XSSF.UserModel.XSSFWorkbook).Assembly, typeof(NLog.ILogger).Assembly)
                                .AddImports("NPOI.SS.UserModel", "NPOI.XSSF.UserModel", "System", "System.Data", "System.Collections.Generic", "MelteLin.Core.Com");

        foreach (var file in excelFiles)
        {

            logger.Info("开始:" + file);

            try
            {
                foreach (var detail in option.DetailOptions)
                {
                    logger.Info("脚本文件:" + detail.ScriptFile);

                    using (var instance = new ExcelScriptExecuteInstance { ExcelFile = file, WorkBook = NPoiUtils.OpenExcelFileForRead(file) })
                    {

                        // The first snippet creates the script state with the globals.
                        // ContinueWithAsync then runs the script file and a closing log line in
                        // that same state, so variables and globals carry through. Arguments are
                        // assigned before the script file runs, which is where they are first
                        // needed.
                        var result = CSharpScript.RunAsync<object>("logger.Info(\"脚本开始执行...\");", scriptOptions, instance).Result;

                        instance.Arguments = detail.Arguments;

                        var scriptText = File.ReadAllText(detail.ScriptFile, Encoding.UTF8);

                        // .Result blocks this worker thread until the script file has finished,
                        // and exceptions it throws surface here and reach the catch below.
                        result.ContinueWithAsync(scriptText, scriptOptions).Result.ContinueWithAsync("logger.Info(\"脚本执行结束。\");", scriptOptions);

                    }
                }

                logger.Info("结束:" + file);

            }
            catch (Exception ex)
            {

                logger.Error(ex, ex.Message);
            }


        }

    }

}


public class CSharpScriptExecuteOption
{

    public string ExcelDirectory { get; set; }

    public string FileNamePattern { get; set; }

    public bool ContainsSubDirectory { get; set; } = true;

    public List<CSharpScriptExecuteDetailOption> DetailOptions { get; set; } = new List<CSharpScriptExecuteDetailOption>();


    public IEnumerable<string> Validate()
    {
        if (string.IsNullOrEmpty(ExcelDirectory))
        {
            yield return "请选择Excel文件目录。";
        }

        if (string.IsNullOrEmpty(this.FileNamePattern))
        {
            yield return "请输入匹配文件名。";
        }

        if (!DetailOptions.Any())
        {
            yield return "请选择脚本文件。";
        }
        foreach (var option in DetailOptions)
        {

            // One message is produced for each missing script file, so several missing files give
            // repeated messages.
            if (!File.Exists(option.ScriptFile))
            {
                yield return "脚本文件不存在。";
            }


        }

    }

}

public class CSharpScriptExecuteDetailOption
{

    public string ScriptFile { get; set; }

    public string ArgumentLine { get; set; }

    public string[] Arguments {

        get {
            // Splits on single spaces only: "a b" gives two entries, "a  b" gives an empty middle
            // entry, and a null line gives an empty array.
            return this.ArgumentLine?.Split(' ') ?? new string[0];
        }

    }

}
