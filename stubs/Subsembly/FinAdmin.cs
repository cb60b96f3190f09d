// Stand-in for Subsembly.FinTS.Banks and Subsembly.FinTS.Forms (commercial, not served): the bank list file and
// the FinTS administration window, here a plain WinForms window listing the contact folder's contacts and accounts.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Subsembly.FinTS.Banks
{
  /// <summary>Bankenliste FinBanks.dat: eine Bank je Zeile, BLZ|BIC|Name.</summary>
  public class FinBanksFile
  {
    private readonly Dictionary<string, string> _names = new Dictionary<string, string>();

    public void Load(string path)
    {
      foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
      {
        string[] f = line.Split('|');
        if (f.Length >= 3 && !line.StartsWith("#")) _names[f[0].Trim()] = f[2].Trim() + " (" + f[1].Trim() + ")";
      }
    }

    public string FindBankName(string bankCode)
    {
      string name;
      return bankCode != null && _names.TryGetValue(bankCode, out name) ? name : null;
    }
  }
}

namespace Subsembly.FinTS.Forms
{
  using Subsembly.FinTS.Banks;

  public class FinAdmin
  {
    public FinContactFolder ContactFolder { get; private set; }
    public FinBanksFile BanksFile { get; private set; }

    public FinAdmin(FinContactFolder folder, FinBanksFile banks) { ContactFolder = folder; BanksFile = banks; }
  }

  public class FinAdminMainForm : Form
  {
    public TreeView ContactTree { get; private set; }

    public FinAdminMainForm(FinAdmin admin)
    {
      Text = "FinTS-Administration - " + admin.ContactFolder.FolderPath;
      Width = 640;
      Height = 420;
      ContactTree = new TreeView { Dock = DockStyle.Fill };
      foreach (FinContact c in admin.ContactFolder)
      {
        string bank = admin.BanksFile == null ? null : admin.BanksFile.FindBankName(c.BankCode);
        TreeNode node = ContactTree.Nodes.Add(c.ContactName + " - BLZ " + c.BankCode + (bank != null ? " " + bank : "") + ", Benutzer " + c.UserID +
          (c.BPD == null ? " (keine BPD)" : ""));
        if (c.UPD != null)
          foreach (FinAcctInfo a in c.UPD)
            node.Nodes.Add(a.AcctNo + " " + a.IBAN + " " + a.AcctName + " (" + a.AcctHolderName + ")");
      }
      ContactTree.ExpandAll();
      Controls.Add(ContactTree);
    }
  }
}
