namespace CoolList
{
    /// <summary>
    /// Slide state of the panel.
    /// </summary>
    internal enum states
    {
        Hide,
        Show,
        Doing
    }
}
