/*
 * Identifies the screen to show; values travel as ints between activities.
 */
namespace LANBEREX.BlueScreen.Android.Helpers
{
    public enum OSesEnum
    {
        Windows95 = 1,
        Windows2K = 2,
        Windows7 = 3,
        Windows8 = 4,
        Linux = 5
    }
}
