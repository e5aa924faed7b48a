/// <summary>
/// Two flow choices: SwitchLeftRight as zero and FlowTheSameWay as one.
/// </summary>
public enum eCloudFlowBehavior
{
    SwitchLeftRight = 0,
    FlowTheSameWay = 1,
}
