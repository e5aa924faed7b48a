/// <summary>
/// Chooses the axes a random move uses: none, one plane pair, or all three.
/// </summary>
public enum RandomMoveCoordinates
{
    None = 0,
    XY = 1,
    XZ = 2,
    YZ = 3,
    XYZ = 4,
}
