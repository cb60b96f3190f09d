/*
 * Hooks the AppDomain's AssemblyResolve event. When the runtime cannot bind a dependency, the
 * request is answered with an assembly that is already loaded or with a DLL from this assembly's
 * own directory, as long as its name, minimum version and public key token fit. The COM classes
 * call Install from their static constructors, so the hook is in place before their code first
 * runs. Repeated calls do nothing, because only the first one registers the handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace SELSANEX.Client
{
    internal static class AssemblyRedirector
    {
        /// <summary>
        /// Starts at 0 and becomes 1 on the first Install call. It is only touched through
        /// Interlocked or Volatile, so concurrent first calls from several COM classes register the
        /// handler just once.
        /// </summary>
        private static int _installed;
        private static string _baseDir;

        public static void Install()
        {
            // The flag is set before the try block, so if registration throws, later calls still
            // return here and do not retry.
            if (Interlocked.Exchange(ref _installed, 1) == 1)
                return;
            try
            {
                _baseDir = GetBaseDir();
                AppDomain.CurrentDomain.AssemblyResolve += OnResolve;
            }
            catch (Exception)
            {
                // Kein Hinweg möglich: Bestehender Pfad muss notfalls reichen.
            }
        }

        internal static bool IsInstalled => Volatile.Read(ref _installed) == 1;
        /// <summary>
        /// Computes the directory on demand when Install has not stored it.
        /// </summary>
        internal static string BaseDir => _baseDir ?? GetBaseDir();

        internal static Assembly OnResolve(object sender, ResolveEventArgs args)
        {
            AssemblyName req;
            try { req = new AssemblyName(args.Name); }
            catch (Exception) { return null; }
            // Requests for satellite resource assemblies are left to the runtime's normal
            // fallback.
            if (string.IsNullOrEmpty(req.Name) || req.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                return null;

            // An assembly already in the domain is preferred, so a second copy is not loaded from
            // disk.
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => Satisfies(a.GetName(), req));
            if (loaded != null)
                return loaded;

            string dir = BaseDir;
            if (string.IsNullOrEmpty(dir))
                return null;
            string path = Path.Combine(dir, req.Name + ".dll");
            if (!File.Exists(path))
                return null;

            AssemblyName onDisk;
            try { onDisk = AssemblyName.GetAssemblyName(path); }
            catch (Exception) { return null; }
            if (!Satisfies(onDisk, req))
                return null;
            return Assembly.LoadFrom(path);
        }

        internal static bool Satisfies(AssemblyName candidate, AssemblyName requested)
        {
            if (!string.Equals(candidate.Name, requested.Name, StringComparison.OrdinalIgnoreCase))
                return false;
            // Equal or higher versions are accepted. A candidate with no version fails only when a
            // version was requested.
            if (requested.Version != null && (candidate.Version == null || candidate.Version < requested.Version))
                return false;
            byte[] want = requested.GetPublicKeyToken();
            // The public key token is compared only when the request carries one, so unsigned
            // requests match on name and version alone.
            if (want != null && want.Length > 0)
            {
                byte[] have = candidate.GetPublicKeyToken();
                if (have == null || !have.SequenceEqual(want))
                    return false;
            }
            return true;
        }

        private static string GetBaseDir()
        {
            string loc = typeof(AssemblyRedirector).Assembly.Location;
            return !string.IsNullOrEmpty(loc) ? Path.GetDirectoryName(loc) : null;
        }
    }
}
