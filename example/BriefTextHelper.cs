namespace GlobaleDefinitionen.Beispiel
{
    /// <summary>
    /// Loest die Textbausteine eines Briefes einer Filiale auf.
    /// </summary>
    public class BriefTextHelper : BelegTextHelperBasis<Filiale>
    {
        public override void BelegTexteAufloesen(Filiale beleg)
        {
        }

        public override void StandartTextFelderFuellen(Filiale beleg)
        {
            _SetzeText("FILIALE", beleg.Filialdaten.fili_kurz);
        }
    }
}
