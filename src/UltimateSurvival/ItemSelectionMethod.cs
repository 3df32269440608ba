/*
 * Lists ways to pick an item: at random, at random excluding the last pick, or in sequence.
 */
namespace UltimateSurvival {
    public enum ItemSelectionMethod {Randomly, RandomlyButExcludeLast, InSequence };
}
