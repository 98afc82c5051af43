/*
 * Contract for row models in which every row repeats the total match count.
 */
namespace Com.DortaLio.Bus.Common
{
    /// <summary>
    /// 分页数据行：每行带有全部符合条件的行数
    /// </summary>
    public interface IPaginable
    {
        int TotalItems { get; set; }
    }
}
