/// <summary>
/// Integer rectangle bounds stored as minimum and maximum X and Y.
/// </summary>
public struct D2D_Rect
{
    public int XMin;
    public int XMax;
    public int YMin;
    public int YMax;
}
