using UnityEngine;

public class S_WorldTourBalloon
{
    public Vector2 vecPosition;
    public float fButtonX;
    public float fLineBarHeight;
    public bool bTopToBottom;

    /// <summary>
    /// Only the position is required; the others default to a top-to-bottom balloon with button X
    /// at 0 and a line bar height of 50.
    /// </summary>
    public S_WorldTourBalloon (Vector2 vecPosition, bool bTopToBottom = true, float fButtonX = 0.0f, float fLineBarHeight = 50.0f)
    {
        this.vecPosition = vecPosition;
        this.fButtonX = fButtonX;
        this.fLineBarHeight = fLineBarHeight;
        this.bTopToBottom = bTopToBottom;
    }
}

/// <summary>
/// Holds the last match time as a private string.
/// </summary>
public class jsonWorldTourLastMatchResult
{
    string lastTime;
}
