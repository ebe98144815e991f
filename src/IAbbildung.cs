namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Abbildung, die zu einem Mandanten gehoert.
    /// </summary>
    public interface IAbbildung
    {
        byte Mandant { get; set; }
    }
}
