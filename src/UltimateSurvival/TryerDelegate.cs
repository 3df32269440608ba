/*
 * Signature for a parameterless check that reports success or failure as a bool.
 */
namespace UltimateSurvival {
    public delegate bool TryerDelegate();
}
