/*
 * Walks the references of a root assembly breadth-first, loading each one. For assemblies outside
 * the GAC it records name, version and file location, and it collects load failures separately.
 * SelfTest runs this walk on the library's own assembly and packs it into a ComResult. It returns
 * Okay with a count when nothing failed, or InternalError with the failures as CRLF-separated
 * lines. Data carries the loaded list whenever the walk completes. An exception from the walk
 * itself becomes InternalError with its description.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Selbstdiagnose der referenzierten .NET-Assemblies.
    /// Lädt rekursiv die Referenzen außerhalb des GAC und meldet Version und Pfad.
    /// Die Liste steht im Report (`ComResult.Data`), die Summe bzw. die Fehler im
    /// Ergebnis (`ComResult.Message`).
    /// </summary>
    [ComVisible(true)]
    [Guid("3B8DE0CE-2EF5-4E03-AF8E-00E0C49F2A0A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.Diagnostics")]
    public class Diagnostics : IDiagnostics
    {
        static Diagnostics()
        {
            // Installed before SelfTest loads anything, so the walk resolves references the same
            // way the other COM classes do.
            AssemblyRedirector.Install();
        }

        public string Version => typeof(Diagnostics).Assembly.GetName().Version.ToString();
        public string Location => AssemblyRedirector.BaseDir ?? string.Empty;

        public ComResult SelfTest()
        {
            try
            {
                Report report = Run(typeof(Diagnostics).Assembly);
                bool ok = report.Errors.Count == 0;
                return new ComResult
                {
                    Result = ok ? StatusCode.Okay : StatusCode.InternalError,
                    Message = ok ? "OK: " + report.Loaded.Count + " Assemblies geladen" : string.Join("\r\n", report.Errors),
                    Data = string.Join("\r\n", report.Loaded)
                };
            }
            catch (Exception ex)
            {
                return new ComResult { Result = StatusCode.InternalError, Message = ComError.Describe(ex) };
            }
        }

        internal static Report Run(Assembly root)
        {
            Report report = new Report();
            // seen keeps the same requested identity from being loaded twice. visited keeps the
            // references of one loaded assembly from being queued twice, since different requested
            // versions can bind to the same assembly.
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> visited = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { root.FullName };
            Queue<AssemblyName> queue = new Queue<AssemblyName>(root.GetReferencedAssemblies());
            // The root entry is added first and has no requested version to show.
            report.Loaded.Add(Describe(root, null));
            while (queue.Count > 0)
            {
                AssemblyName reference = queue.Dequeue();
                if (seen.Add(reference.FullName) == false) continue;

                Assembly asm;
                try { asm = Assembly.Load(reference); }
                catch (Exception ex)
                {
                    report.Errors.Add(reference.FullName + ": " + ComError.Describe(ex));
                    continue;
                }
                // GAC assemblies are neither listed nor traversed, so framework dependencies stay
                // out of the report.
                if (asm.GlobalAssemblyCache) continue;

                string line = Describe(asm, reference.Version);
                // Two references that bind to the same assembly with the same requested version
                // produce identical lines, and only one is kept.
                if (report.Loaded.Contains(line) == false)
                    report.Loaded.Add(line);
                if (visited.Add(asm.FullName))
                {
                    foreach (AssemblyName referenced in asm.GetReferencedAssemblies())
                        queue.Enqueue(referenced);
                }
            }
            // Sorting from index 1 keeps the root entry at the top. If only the root is listed,
            // the count is 0 and nothing moves.
            report.Loaded.Sort(1, report.Loaded.Count - 1, StringComparer.OrdinalIgnoreCase);
            return report;
        }

        private static string Describe(Assembly asm, Version requestedVersion)
        {
            AssemblyName aname = asm.GetName();
            string requested = requestedVersion != null && requestedVersion != aname.Version ? " (angefordert " + requestedVersion + ")" : string.Empty;
            string location;
            // If reading Location throws, the line ends with an empty path instead of failing the
            // whole report.
            try { location = asm.Location; }
            catch (Exception) { location = string.Empty; }
            return aname.Name + " " + aname.Version + requested + " " + location;
        }

        internal sealed class Report
        {
            public List<string> Loaded { get; } = new List<string>();
            public List<string> Errors { get; } = new List<string>();
        }
    }
}
