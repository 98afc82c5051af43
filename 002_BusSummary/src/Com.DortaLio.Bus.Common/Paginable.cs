/*
 * One page of typed rows with its page number, page size and the total matching row count.
 */
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Common
{
    /// <summary>
    /// 一页数据
    /// </summary>
    public class Paginable<T> where T : IPaginable
    {
        public List<T> Items { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public int TotalItems { get; set; }
    }
}
