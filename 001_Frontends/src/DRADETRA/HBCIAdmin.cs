/*
 * Sets the process-wide TLS protocols, the FinTS license token and the product registration, then
 * opens the FinTS administration form for the given contact folder. Application.Run blocks until
 * that form closes. A FinBanks.dat file next to the executing assembly is loaded as the bank
 * directory when it exists; otherwise FinAdmin gets null.
 */
using DRADETRA.Constants;

using Subsembly.FinTS;
using Subsembly.FinTS.Banks;
using Subsembly.FinTS.Forms;

using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace DRADETRA
{
  class HBCIAdmin
  {
    public void RunAdminForm(FinContactFolder conFolder)
    {
      // ServicePointManager settings apply to the whole process, so later HTTPS connections use
      // them too.
      System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

      FinLicense.SetLicenseToken(ProductInfo.LicenseToken);
      FinDialog.ProductVersion = ProductInfo.ProductVersion;
      FinDialog.ProductRegisterNo = ProductInfo.ProductRegisterNo;

      string assyPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      FinBanksFile finbanks = null;
      string finBanksPath = Path.Combine(assyPath, @"FinBanks.dat");
      if (File.Exists(finBanksPath))
      {
        finbanks = new FinBanksFile();

        finbanks.Load(finBanksPath);
      }

      FinAdmin finAdmin = new FinAdmin(conFolder, finbanks);
      Application.Run(new FinAdminMainForm(finAdmin));
    }
  }
}
