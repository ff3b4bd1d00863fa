/*
 * Defines the three kinds of cell data and text constants for four conversion directions between
 * the xls, xlsx and xlsm formats.
 */
using NLog;

namespace MelteLin.Logics {
    public enum CellDataCtgr {
        Text,                   //文字值
        FormularCalculateResult,//计算结果
        Formular,               //公式本身
    }

    public static class ConvertType {
        public const string Default = "xls => xlsx或xlsm(由工具智能选择)";
        public const string ToXlsx = "xls => xlsx";
        public const string ToXlsm = "xls => xlsm";
        public const string ToXls = "xlsx和xlsm => xls";
    }
}
