namespace dalmetia
{
    /// <summary>
    /// Reader is 0, so an unset value means read-only, not editable.
    /// </summary>
    public enum EGridViewRunAs
    {
        RunAsReader =0,
        RunAsEditor =1,
    }
}
