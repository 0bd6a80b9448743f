
namespace Lerak
{
    /// <summary>
    /// The six moves, each the index of its count in Game.Possible.
    /// </summary>
    public enum Moves
    {
        One,
        Two,
        Three,
        Back,
        Left,
        Right
    }
}
