/// <summary>
/// Play mode of a level. The values are fixed by the level data (LevelDataInfo.levelType and the
/// templates' leveltype).
/// </summary>
public enum LevelType
{
    IceCream = 1,
    Cupcake = 2,
    PointPathCircleCake = 3,
    PointPathCubeCake = 4,
    LinePathCake = 5,
    IceCreamCoffee = 6,
    CreamCoffee = 7
}
