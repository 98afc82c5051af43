/*
 * Kinds of report parameter: string, integer or paging.
 */
namespace Com.DortaLio.Bus.Domain
{
    public enum ParamType
    {
        STRING,
        INT,
        Paging,
    }
}
