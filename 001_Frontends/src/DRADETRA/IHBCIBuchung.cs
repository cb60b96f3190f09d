namespace DRADETRA
{
  /// <summary>Gemeinsamer Typ der Buchungen eines Auftrags (HBCIBuchung für DTAUS, HBCISepaBuchung für SEPA)</summary>
  public interface IHBCIBuchung
  {
  }
}
