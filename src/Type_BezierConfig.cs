/// <summary>
/// Which anchor a Bezier setup uses: start, random, the one given as a parameter, or end.
/// </summary>
public enum Type_BezierConfig
{
    startAnchor, randomAnchor, asInParameterAnchor, endAnchor
}
