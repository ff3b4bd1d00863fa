/*
 * Classifies file names as Office document types by extension alone, using case-insensitive
 * comparisons on the dot-prefixed extension from Path.GetExtension.
 */
using System;
using System.IO;

namespace MelteLin.Utils;

public static class OfficeFileUtils
{
    internal static bool IsExcel(string fileName)
    {
        var fileExtension = Path.GetExtension(fileName);
        // For example "Report.XLSX" yields ".XLSX", which matches ".xlsx" ignoring case; a name
        // without an extension never matches.
        return string.Equals(fileExtension, ".xlsx", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".xlsm", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".xls", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsWord(string fileName)
    {
        var fileExtension = Path.GetExtension(fileName);
        return string.Equals(fileExtension, ".docx", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".docm", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".doc", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsPPT(string fileName)
    {
        var fileExtension = Path.GetExtension(fileName);
        return string.Equals(fileExtension, ".pptx", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".pptm", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fileExtension, ".ppt", StringComparison.OrdinalIgnoreCase);
    }
}
