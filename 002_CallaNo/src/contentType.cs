/*
 * Three content kinds numbered 0 to 2; default is SPDRD.
 */
namespace CallaNo
{
    public enum contentType
    {
        SPDRD=0,
        SBS=1,
        RT=2
    }
}
