namespace dalmetia
{
    /// <summary>
    /// Numbering starts at 1, so default(GraphDirection) is 0 and matches no named direction.
    /// </summary>
    public enum GraphDirection
    {
        Upward = 1,
        Downward = 2,
        Leftward = 3,
        Rightward = 4,
    }
}
