/*
 * Selects whether resizeCircle derives both radii from the control size or keeps them.
 */
namespace ProgressBar
{
    public enum RadiusCalculation
    {
        Auto,
        Manual
    }
}
