using Subsembly.FinTS;
using Subsembly.FinTS.Segments;
using Subsembly.FinTS.Forms;

using System.Net;
using System.Dynamic;

namespace DRADETRA
{
  /// <summary>
  /// Sends orders with this application's product data set on FinDialog and exposes the resulting
  /// trace.
  /// </summary>
  public class HBCIScriptSendOrder : FinScriptSendOrder
  {
    private string _appName;
    private string _appVersion;

    public string TraceLog { get { return Trace; } }

    /// <summary>
    /// Sends an order to the bank or sends multiple orders
    /// if the order is a collective order (Sammelauftrag).
		/// Im Unterschied zur Basisklasse wird hier keine Bank und kein Konto bzw. Finanzkontakt und Bankzugang
		/// übergeben. Die sollten dann auch sinnvollerweise im übergebenen Auftrag bereits gesetzt sein.
    /// </summary>
    /// <param name="finOrder">An order or list of orders.</param>
    public HBCIScriptSendOrder(FinOrder finOrder, string custId) : base(finOrder, custId, null, false)
    {
      // Only this constructor sets the process-wide SecurityProtocol; the array constructor leaves
      // the current setting as it is.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

      // FinDialog settings are static, so they apply to every dialog in the process, not just this
      // script.
      FinDialog.ProductRegisterNo = Constants.ProductInfo.ProductRegisterNo;
      FinDialog.ProductVersion = Constants.ProductInfo.ProductVersion;
      _appName = Constants.ProductInfo.ProductName;
      _appVersion = Constants.ProductInfo.ProductVersion;
    }

    public HBCIScriptSendOrder(FinOrder[] finOrders, string custId) : base(finOrders, custId, null, false)
    {
      FinDialog.ProductRegisterNo = Constants.ProductInfo.ProductRegisterNo;
      FinDialog.ProductVersion = Constants.ProductInfo.ProductVersion;
      _appName = Constants.ProductInfo.ProductName;
      _appVersion = Constants.ProductInfo.ProductVersion;
    }
  }
}
