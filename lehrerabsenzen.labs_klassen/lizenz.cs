namespace lehrerabsenzen.labs_klassen
{
    /// <summary>
    /// Typ von einstellungen.Lizenz; kein Glied davon wird aufgerufen.
    /// </summary>
    public class lizenz
    {
    }
}
