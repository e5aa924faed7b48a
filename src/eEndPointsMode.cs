/// <summary>
/// Three end-point modes, AUTO, AUTOCLOSED and EXPLICIT, numbered zero to two.
/// </summary>
public enum eEndPointsMode
{
    AUTO = 0,
    AUTOCLOSED = 1,
    EXPLICIT = 2,
}
