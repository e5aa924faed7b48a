/// <summary>
/// Numbers nine touch input roles, from navigator at 0 to knifeThrow at 8.
/// </summary>
public enum TouchPosition
{
    navigator = 0,
    aiming = 1,
    left = 2,
    right = 3,
    weaponChange = 4,
    combatMode = 5,
    sneakMode = 6,
    RunSprintWalk = 7,
    knifeThrow = 8,
}
