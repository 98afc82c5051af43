namespace Com.DortaLio.Bus.Common
{
    /// <summary>
    /// 报表数据模型基类
    /// </summary>
    public abstract class Model
    {
    }
}
