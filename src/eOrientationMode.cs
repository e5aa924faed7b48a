/// <summary>
/// Two orientation choices, NODE as zero and TANGENT as one.
/// </summary>
public enum eOrientationMode
{
    NODE = 0,
    TANGENT = 1,
}
