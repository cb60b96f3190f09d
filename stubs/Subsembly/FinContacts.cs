// Stand-in for Subsembly.FinTS (commercial, not served): licence token, dialog settings and the contact folder.
// The contact folder is a plain folder: each *.contact file is one bank contact (key=value lines, see README),
// and each account's bookings are kept in <AcctNo>.bookings beside it (FinLedger).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Subsembly.FinTS
{
  public static class FinLicense
  {
    /// <summary>Der übergebene Token wird nur aufbewahrt; er entscheidet nichts.</summary>
    public static string LicenseToken { get; private set; }
    public static void SetLicenseToken(string token) { LicenseToken = token; }
  }

  public static class FinDialog
  {
    public static string ProductVersion;
    public static string ProductRegisterNo;
  }

  public class FinAcct
  {
    public string BankCode;
    public string AcctNo;
    public string HolderName;
    public string CountryCode = "280";
    public string Currency = "EUR";
  }

  public class FinAcctInfo
  {
    public string AcctNo, IBAN, BIC, AcctHolderName, AcctName, BankCode, Currency, CustID;
    public int AcctType;

    public FinAcct Acct
    {
      get { return new FinAcct { BankCode = BankCode, AcctNo = AcctNo, HolderName = AcctHolderName, Currency = Currency }; }
    }
  }

  /// <summary>User parameter data: the contact's accounts.</summary>
  public class FinUPD : List<FinAcctInfo>
  {
    public FinAcctInfo FindAccount(string acctNo) { return this.FirstOrDefault(a => a.AcctNo == acctNo); }
  }

  /// <summary>Bank parameter data: the business transactions (segment codes) and pain formats the bank supports.</summary>
  public class FinBPD
  {
    public HashSet<string> Segments = new HashSet<string>();
    public string[] PainFormats = new string[0];
    public bool Supports(string segment) { return Segments.Contains(segment); }
  }

  public class FinContact
  {
    public string ContactName, BankCode, UserID;
    public Guid ContactGuid;
    public bool IsSynchronised;
    public FinUPD UPD;
    public FinBPD BPD;
    public string FolderPath;

    /// <summary>Reads one *.contact file (key=value lines; Account= lines: AcctNo|IBAN|BIC|Holder|Name|Type|Currency).</summary>
    public static FinContact Load(string file)
    {
      FinContact c = new FinContact { FolderPath = Path.GetDirectoryName(file), ContactName = Path.GetFileNameWithoutExtension(file) };
      char[] sep = { ' ', ',', ';' };
      foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
      {
        string line = raw.Trim();
        int eq = line.IndexOf('=');
        if (line.StartsWith("#") || eq < 0) continue;
        string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
        switch (key)
        {
          case "Name": c.ContactName = val; break;
          case "BankCode": c.BankCode = val; break;
          case "UserID": c.UserID = val; break;
          case "Guid": c.ContactGuid = new Guid(val); break;
          case "Synchronised": c.IsSynchronised = val == "true"; break;
          case "BPD":
            if (c.BPD == null) c.BPD = new FinBPD();
            c.BPD.Segments.UnionWith(val.Split(sep, StringSplitOptions.RemoveEmptyEntries));
            break;
          case "PainFormats":
            if (c.BPD == null) c.BPD = new FinBPD();
            c.BPD.PainFormats = val.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            break;
          case "Account":
            string[] f = (val + "||||||").Split('|');
            if (c.UPD == null) c.UPD = new FinUPD();
            c.UPD.Add(new FinAcctInfo
            {
              AcctNo = f[0], IBAN = f[1], BIC = f[2], AcctHolderName = f[3], AcctName = f[4],
              AcctType = f[5] == "" ? 1 : int.Parse(f[5]), Currency = f[6] == "" ? "EUR" : f[6],
              BankCode = c.BankCode, CustID = c.UserID
            });
            break;
        }
      }
      if (c.ContactGuid == Guid.Empty)
        using (MD5 md5 = MD5.Create())
          c.ContactGuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(c.BankCode + "/" + c.UserID + "/" + c.ContactName)));
      return c;
    }
  }

  public class FinContactFolder : IEnumerable
  {
    private readonly List<FinContact> _contacts;
    public string FolderPath { get; private set; }

    public FinContactFolder(string folderPath, string password)
    {
      if (!Directory.Exists(folderPath))
        throw new DirectoryNotFoundException("Kontaktordner nicht gefunden: " + folderPath);
      FolderPath = folderPath;
      _contacts = Directory.GetFiles(folderPath, "*.contact").OrderBy(f => f, StringComparer.Ordinal).Select(FinContact.Load).ToList();
    }

    public int Count { get { return _contacts.Count; } }
    public FinContact FindContact(string name) { return _contacts.FirstOrDefault(c => c.ContactName == name); }
    public IEnumerator GetEnumerator() { return _contacts.GetEnumerator(); }
  }

  /// <summary>One booking line of an account's booking file.</summary>
  public class FinBooking
  {
    public DateTime Date;
    public decimal Amount;
    public string Code, Text, Name, Account, Bank, Purpose, EndToEndId, MandateId, CreditorId;
    public int LineNo;
  }

  /// <summary>The booking file of an account: &lt;folder&gt;/&lt;AcctNo&gt;.bookings, one booking a line:
  /// date(yyyy-MM-dd)|amount(signed, 0.00)|GV-code|text|name|account/IBAN|bank code/BIC|purpose|end-to-end id|mandate|creditor id</summary>
  public static class FinLedger
  {
    public static string PathOf(FinContact contact, string acctNo) { return Path.Combine(contact.FolderPath, acctNo + ".bookings"); }

    public static List<FinBooking> Load(FinContact contact, string acctNo)
    {
      List<FinBooking> list = new List<FinBooking>();
      string file = PathOf(contact, acctNo);
      if (!File.Exists(file)) return list;
      string[] lines = File.ReadAllLines(file, Encoding.UTF8);
      for (int i = 0; i < lines.Length; i++)
      {
        if (lines[i].Trim() == "" || lines[i].StartsWith("#")) continue;
        string[] f = (lines[i] + "||||||||||").Split('|');
        list.Add(new FinBooking
        {
          LineNo = i + 1, Date = DateTime.ParseExact(f[0].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture),
          Amount = decimal.Parse(f[1].Trim(), CultureInfo.InvariantCulture), Code = f[2], Text = f[3], Name = f[4],
          Account = f[5], Bank = f[6], Purpose = f[7], EndToEndId = f[8], MandateId = f[9], CreditorId = f[10]
        });
      }
      return list.OrderBy(b => b.Date).ThenBy(b => b.LineNo).ToList();
    }

    public static void Append(FinContact contact, string acctNo, FinBooking b)
    {
      string[] f = { b.Date.ToString("yyyy-MM-dd"), b.Amount.ToString("0.00", CultureInfo.InvariantCulture), b.Code, b.Text, b.Name,
                     b.Account, b.Bank, b.Purpose, b.EndToEndId, b.MandateId, b.CreditorId };
      string path = PathOf(contact, acctNo), old = File.Exists(path) ? File.ReadAllText(path) : "";
      File.AppendAllText(path, (old.Length > 0 && !old.EndsWith("\n") ? Environment.NewLine : "") +
        string.Join("|", f.Select(s => (s ?? "").Replace("|", "/").Replace("\r", " ").Replace("\n", " "))) + Environment.NewLine, Encoding.UTF8);
    }

    /// <summary>Saldo aller Buchungen vor dem Tag (DateTime.MaxValue: alle).</summary>
    public static decimal BalanceBefore(List<FinBooking> bookings, DateTime day)
    {
      return bookings.Where(b => b.Date < day).Sum(b => b.Amount);
    }
  }
}
