/// <summary>
/// Where a skill's move goes, and the curve of that move, as the skill shows number them.
/// </summary>
public enum Destination { }

public enum EnumMoveCurve { }
