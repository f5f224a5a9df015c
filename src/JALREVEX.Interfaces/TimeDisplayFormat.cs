/*
 * Clock text layout numbered from 1, so the default value 0 matches no member.
 */
namespace JALREVEX.Interfaces
{
    public enum TimeDisplayFormat
    {
        HH_COLON_MM_COLON_SS = 1,
        HH_COLON_MM_DOT_SS = 2
    }
}
