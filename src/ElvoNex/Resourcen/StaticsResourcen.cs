namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Die deutschen Texte.
    /// </summary>
    public static class StaticsResourcen
    {
        public static WinWaResourcenManager Resourcen { get; } = WinWaResourcenManager.ErstelleResourcenManager("DE");
    }
}
