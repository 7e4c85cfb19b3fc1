/*
 * Lists two display styles a progress bar can take.
 */
namespace ProgressBar
{
    public enum ProgressType
    {
        ProgressTypeRadiai,
        ProgressTypeCircular
    }
}
