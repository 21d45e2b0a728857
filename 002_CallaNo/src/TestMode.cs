/*
 * Two test modes numbered 1 and 2; default 0 names neither.
 */
namespace CallaNo
{
    public enum TestMode
    {
        QuickTest = 1,
        Regular = 2

    }
}
