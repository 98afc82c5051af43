/*
 * String and list helpers: a null-safe emptiness test used when filtering report conditions, and
 * wrapping one page of rows into a Paginable.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.DortaLio.Bus.Common
{
    public static class Extentions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 当前页数据，总行数取自数据行
        /// </summary>
        public static Paginable<T> ToPaginable<T>(this List<T> list, int currentPage, int pageSize) where T : IPaginable
        {
            // The total comes from the first row, so an empty page, such as one past the last
            // page, reports 0.
            return new Paginable<T>
            {
                Items = list,
                CurrentPage = currentPage,
                PageSize = pageSize,
                TotalItems = list.Count > 0 ? list[0].TotalItems : 0,
            };
        }
    }
}
