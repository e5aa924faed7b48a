/// <summary>
/// Two wrap modes, ONCE as zero and LOOP as one.
/// </summary>
public enum eWrapMode
{
    ONCE = 0,
    LOOP = 1,
}
