using UnityEngine;

/// <summary>
/// Change the Fade In and Out status
/// </summary>
public enum FadeInOutStatus
{
    /// <summary>
    /// Explicit values 0–6 pin each member's number, so reordering keeps stored ints meaning the
    /// same.
    /// </summary>
    In = 0, // Fade In
    Out = 1, // Fade Out
    InOut = 2, // Fade In & Out
    In_OutAfterCollision = 3,
    InAfterCollision = 4,
    OutAfterCollision = 5,
    InOutAfterCollision = 6,
}
