
namespace Lerak
{
    /// <summary>
    /// The piece's heading, in the order that Game.MoveOffset is indexed in.
    /// </summary>
    public enum Direction
    {
        Up,
        Right,
        Down,
        Left
    }
}
