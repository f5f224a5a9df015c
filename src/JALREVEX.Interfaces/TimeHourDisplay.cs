/*
 * Choice of 12- or 24-hour clock, numbered from 1; the default 0 matches neither.
 */
namespace JALREVEX.Interfaces
{
    public enum TimeHourDisplay
    {
        TIME_12_HOUR = 1,
        TIME_24_HOUR = 2
    }
}
