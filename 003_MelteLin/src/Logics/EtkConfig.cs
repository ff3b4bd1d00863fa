/*
 * Groups the option sets of every tool into one object that is saved to and restored from a JSON
 * file through EtkFileUtils.
 */
using MelteLin.Utils;

namespace MelteLin.Logics;

public class EtkConfig
{
    public ExcelDataUpdateOption ExcelDataUpdateOption { get; set; }

    public TemplateCopyOption TemplateCopyOption { get; set; }

    public ExcelDataCollectOption ExcelDataCollectOption { get; set; }

    public BatchFillInOption BatchFillInOption {get;set; }

    public CSharpScriptExecuteOption CSharpScriptExecuteOption {get;set;}

    public ExcelSearchOption ExcelSearchOption { get; set; }

    public FileMergeOption FileMergeOption { get; set; }

    public FileSplitOption FileSplitOption { get; set; }

    public ExcelPropertyUpdateOption ExcelPropertyUpdateOption {get;set; }

    public ExcelOverviewOption ExcelOverviewOption { get; set; }


    /// <summary>
    /// Any failure while loading, such as a missing file or unreadable JSON, yields null instead of
    /// an exception, so callers must handle a null config.
    /// </summary>
    public static EtkConfig? Load(string configFile)
    {
        try {
            return EtkFileUtils.LoadAsJson<EtkConfig>(configFile);
        }
        catch(Exception) {
            return null;
        }
    }

    public void Save(string configFile)
    {
        EtkFileUtils.SaveAsJson(this, configFile);
    }
}
