/// <summary>
/// Three split-order choices: default, keep the largest, or keep the smallest.
/// </summary>
public enum D2D_SplitOrder
{
    Default = 0,
    KeepLargest = 1,
    KeepSmallest = 2,
}
