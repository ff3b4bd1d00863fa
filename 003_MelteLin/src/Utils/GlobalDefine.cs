namespace MelteLin.Utils {
    /// <summary>
    /// Where a copy rule acts; the copy logic handles only Cells, Header and Footer.
    /// </summary>
    public enum ExcelArea {
        /// <summary>
        /// 指定行列
        /// </summary>
        [System.ComponentModel.Description("单元格")]
        Cells,   
        /// <summary>
        /// 工作表名称
        /// </summary>
        SheetName,      
        /// <summary>
        /// 浮动图片
        /// </summary>
        Shapes,
        /// <summary>
        /// 页眉
        /// </summary>
        Header,
        /// <summary>
        /// 页脚
        /// </summary>
        Footer,
    
        HeaderAndFooter,  //页眉页脚
        Comment,      //批注
    }

    public enum HeaderAndFooterPosition {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Chooses whether the copy logic moves the value, the style, or both; DataAndStyle clones the
    /// style into the target workbook.
    /// </summary>
    public enum ExcelCopyContent {
        DataOnly,
        StyleOnly,
        DataAndStyle,
    }
}
