/*
 * Defines two numbered modes: WBW as 0 and SBS as 1.
 */
namespace CallaNo
{
    public enum PVMode
    {
        WBW = 0,
        SBS = 1

    }
}
