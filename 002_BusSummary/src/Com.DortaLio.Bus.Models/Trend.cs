/*
 * Signed direction of change; NA is -2, outside the -1 to 1 range.
 */
namespace Com.DortaLio.Bus.Models
{
    public enum Trend
    {
        NA = -2,
        Down = -1,
        Retain = 0,
        Up = 1
    }
}
