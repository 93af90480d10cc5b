namespace GlobalRMS
{
    /// <summary>
    /// The DO holder: each CommandXxx class adds its property in its own file
    /// (src/GlobalRMS/DO/CommandXxx.cs).
    /// </summary>
    public partial class DbCommands
    {
    }
}
