/*
 * Marks a building piece as either a placement preview or placed.
 */
namespace UltimateSurvival {
    namespace Building {
        public enum PieceState { Preview, Placed }
    }
}
