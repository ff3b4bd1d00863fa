/*
 * Page arithmetic for paged views. PaginationInfo derives page count, first record number and
 * neighbour pages once SetTotalRecordCount is called. Paging<T> is a list holding one page of an
 * in-memory sequence, with the same derived numbers.
 */
using System;
using System.Linq;

namespace Fenratra.Core.Utils
{
    public class PaginationInfo
    {
        /// <summary>
        /// Defaults to 3 records per page when the parameterless constructor is used.
        /// </summary>
        public int PageSize { get; private set; } = 3;
        public int CurrentPageNo { get; set; } = 1;
        public int TotalPageCount { get; private set; }
        public long? TotalRecordCount { get; private set; }
        public int StartRecordNo => (CurrentPageNo - 1) * PageSize + 1;
        /// <summary>
        /// Previous stays at page 1 and next stays on the last page instead of moving past the
        /// ends.
        /// </summary>
        public int PrevPageNo => (CurrentPageNo == 1) ? CurrentPageNo : CurrentPageNo - 1;
        public int NextPageNo => (CurrentPageNo == TotalPageCount) ? CurrentPageNo : CurrentPageNo + 1;
        public bool IsFirstPage => CurrentPageNo <= 1;
        /// <summary>
        /// Before SetTotalRecordCount, TotalPageCount is 0, so any page counts as last and
        /// HasNextPage is false.
        /// </summary>
        public bool IsLastPage => CurrentPageNo == TotalPageCount || TotalPageCount == 0;
        public bool HasNextPage => CurrentPageNo < TotalPageCount;
        public bool HasPrevPage => CurrentPageNo > 1;

        public PaginationInfo() { }
        public PaginationInfo(int pageSize) : this(pageSize, null) { }
        public PaginationInfo(int pageSize, long? totalRecordCount)
        {
            PageSize = pageSize;
            if (totalRecordCount is not null)
            {
                SetTotalRecordCount(totalRecordCount.Value);
            }
        }

        public void SetTotalRecordCount(long totalRecordCount)
        {
            TotalRecordCount = totalRecordCount;
            // Rounds up: 10 records at size 3 give 4 pages, and page 2 then starts at record 4. A
            // page size of 0 makes Convert.ToInt32 throw OverflowException.
            TotalPageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(TotalRecordCount) / Convert.ToDouble(PageSize)));
        }
    }

    public class Paging<T> : System.Collections.Generic.List<T>
    {
        public int PageNo { get; private set; } = 0;
        public int TotalPageCount { get; private set; }
        public long TotalRecordCount { get; private set; }
        public int StartRecordNo { get; private set; }
        public int PrevPageNo => (PageNo == 1) ? PageNo : PageNo - 1;
        public int NextPageNo => (PageNo == TotalPageCount) ? PageNo : PageNo + 1;
        public bool IsFirstPage => PageNo <= 1;
        public bool IsLastPage => PageNo == TotalPageCount || TotalPageCount == 0;
        public bool HasNextPage => PageNo < TotalPageCount;
        public bool HasPrevPage => PageNo > 1;

        /// <summary>
        /// 获取指定页的分页列表
        /// </summary>
        public static Paging<T> GetPage(System.Collections.Generic.IEnumerable<T> dataList, int pageSize, int pageNo)
        {
            Paging<T> pagingList = new();

            // The source is enumerated here and again by LongCount, so it must yield the same
            // items each time.
            var data = dataList.Skip((pageNo - 1) * pageSize).Take(pageSize);
            pagingList.AddRange(data);
            pagingList.PageNo = pageNo;
            pagingList.TotalRecordCount = dataList.LongCount();
            // Example: 10 items, size 3, page 4 holds one item, with 4 pages and StartRecordNo 10;
            // a page past the end is empty but keeps these totals.
            pagingList.TotalPageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(pagingList.TotalRecordCount) / Convert.ToDouble(pageSize)));
            pagingList.StartRecordNo = (pageNo - 1) * pageSize + 1;
            return pagingList;
        }
    }
}
