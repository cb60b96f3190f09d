using Subsembly.FinTS;

using System.Collections.Generic;

namespace DRADETRA
{
  public partial class HBCIOrderBuilder
  {
    /// <summary>DTAUS-Überweisung (DEU) aus den Buchungen des Auftrags</summary>
    private FinOrder createRemittOrder(HBCIAuftrag auftrag)
    {
      // Every booking must be an HBCIBuchung. Any other IHBCIBuchung fails the cast, and
      // AddAuftrag records that failure as error -1. An order with no bookings passes an empty
      // array to Build.
      FinRemittBuilder finRemittBuilder = new FinRemittBuilder(_kontakt);
      if (!finRemittBuilder.IsSupported)
      {
        throw new HBCIException("Der Auftragstyp DTAUS-Überweisung wird nicht unterstützt!", -1);
      }

      List<FinRemitt> remitts = new List<FinRemitt>();
      foreach (IHBCIBuchung buchung in auftrag.Buchungen)
      {
        remitts.Add(((HBCIBuchung)buchung).ToFinRemitt(_konto.Acct));
      }

      return finRemittBuilder.Build(_konto.Acct, remitts.ToArray());
    }
  }
}
