/*
 * Two modes numbered from 1, so default value 0 names neither.
 */
namespace CallaNo
{
    public enum SPDRDMode
    {
        MarginMode = 1,
        HighlightMode = 2
    }
}
