/*
 * Wraps common System.IO file and directory operations so that no exception reaches the caller:
 * every public method ends with a catch-all clause and turns each failure into a StatusCode.
 * CopyFile and MoveFile first create any missing folder for the target, then copy or move. The
 * other methods test for existence with File.Exists or Directory.Exists before acting, and most
 * report a missing entry as FileNotFound or DirectoryNotFound. The class keeps no state, so its
 * methods can be called in any order.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// ComVisible(false) keeps this class out of what the assembly exposes to COM.
    /// </summary>
    [ComVisible(false)]

    public class FilesystemService
    {
        /// <summary>
        /// Copies source to target and replaces an existing target, because the third File.Copy
        /// argument is true. Example: target "C:\out\sub\a.txt" gives targetdir "C:\out\sub", which
        /// CreateDirectory creates together with any missing parents before the copy.
        /// </summary>
        public StatusCode CopyFile(string source, string target)
        {
            // Left unassigned here because every try and catch branch assigns it, which the
            // compiler's definite-assignment check requires before the return.
            StatusCode status;

            // PathTooLongException, DirectoryNotFoundException and FileNotFoundException all
            // derive from IOException, so their clauses must stay above the IOException clause;
            // putting IOException first would not compile. A null or empty path raises
            // ArgumentException or its ArgumentNullException subtype and reaches the filtered
            // clause; anything else becomes Error.
            try
            {

                // Path.GetDirectoryName gives null for a root path or a null target, and an empty
                // string for a bare name such as "a.txt", so the guard skips directory creation in
                // those cases; a null target then fails in File.Copy with ArgumentError.
                var targetdir = Path.GetDirectoryName(target);

                if (!string.IsNullOrEmpty(targetdir) && !Directory.Exists(targetdir))
                {
                    Directory.CreateDirectory(targetdir);
                }

                File.Copy(source, target, true);
                status = StatusCode.Ok;
            }
            catch (PathTooLongException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (FileNotFoundException)
            {
                status = StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            
            catch (Exception e) when (e is ArgumentException || e is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Creates the target folder as CopyFile does. The two-argument File.Move never overwrites,
        /// so an existing target file raises IOException and the method returns IOError, leaving
        /// the source where it was.
        /// </summary>
        public StatusCode MoveFile(string source, string target)
        {
            StatusCode status;

            try
            {

                var targetdir = Path.GetDirectoryName(target);

                if (!string.IsNullOrEmpty(targetdir) && !Directory.Exists(targetdir))
                {
                    Directory.CreateDirectory(targetdir);
                }

                File.Move(source, target);
                status = StatusCode.Ok;
            }
            catch (PathTooLongException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (FileNotFoundException)
            {
                status = StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }

            catch (Exception e) when (e is ArgumentException || e is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Returns Ok both when dir already exists and when it is created. A null dir makes
        /// Directory.Exists return false and Directory.CreateDirectory throw ArgumentNullException,
        /// giving ArgumentError; a path that names an existing file makes CreateDirectory throw
        /// IOException, giving IOError.
        /// </summary>
        public StatusCode CreateDirectory(string dir)
        {
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                return StatusCode.Ok;
            }
            catch (PathTooLongException)
            {
                return StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                return StatusCode.NotSupported;
            }
            catch (IOException)
            {
                return StatusCode.IOError;
            }

            catch (Exception e) when (e is ArgumentException || e is ArgumentNullException)
            {
                return StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, invalid or inaccessible path,
        /// so those inputs give FileNotFound from the else branch, not ArgumentError. Once the file
        /// is found, a read-only file makes File.Delete throw UnauthorizedAccessException
        /// (UnAuthorized), and a file held open elsewhere gives IOError.
        /// </summary>
        public StatusCode DeleteFile(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.FileNotFound;
                }
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (FileNotFoundException)
            {
                return StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                return StatusCode.NotSupported;
            }
            catch (IOException)
            {
                return StatusCode.IOError;
            }
            catch (Exception e) when (e is ArgumentException || e is ArgumentNullException)
            {
                return StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }


        /// <summary>
        /// Directory.Exists returns false instead of throwing for null, malformed or unreadable
        /// paths, and also for a path that names a file, so all of these give DirectoryNotFound.
        /// </summary>
        public StatusCode DirectoryExists(string dirname)
        {
            try
            {
                if (Directory.Exists(dirname))
                {
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.DirectoryNotFound;
                }
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// File.Exists reports false for a path that names a directory, and for a null, invalid or
        /// unreadable path, so each of these gives FileNotFound.
        /// </summary>
        public StatusCode FileExists(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.FileNotFound;
                }
            }
            catch (FileNotFoundException)
            {
                return StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// Directory.Delete without the recursive flag removes only an empty directory. A directory
        /// that still holds any file or subdirectory makes it throw IOException, so the method
        /// returns IOError and the directory stays.
        /// </summary>
        public StatusCode DeleteDirectory(string dirname)
        {
            try
            {
                if (Directory.Exists(dirname))
                {
                    Directory.Delete(dirname);
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.DirectoryNotFound;
                }
            }
            catch (PathTooLongException)
            {
                return StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (IOException)
            {
                return StatusCode.IOError;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// R sets file to ReadOnly
        /// T sets file to Temporary
        /// H sets file to Hidden
        /// </summary>
        public StatusCode AddAttribute(string filename, string attributes)
        {
            // The letters are matched case-sensitively anywhere in the string, so "RH" and "HR"
            // both add ReadOnly and Hidden, a lowercase "r" does nothing, and an empty string
            // returns Ok with no change. A null attributes string on an existing file throws
            // NullReferenceException, which only the final clause catches, so the result is Error.
            try
            {
                if (File.Exists(filename))
                {
                    if (attributes.Contains("R"))
                    {
                        // Each step reads the current attributes again and ORs in one flag, so
                        // flags already present are kept, including one set by the step before.
                        // Example: a file with Archive, given "RH", ends with Archive | ReadOnly |
                        // Hidden.
                        File.SetAttributes(filename, File.GetAttributes(filename) | FileAttributes.ReadOnly);
                    }

                    if (attributes.Contains("T"))
                    {
                        File.SetAttributes(filename, File.GetAttributes(filename) | FileAttributes.Temporary);
                    }

                    if (attributes.Contains("H"))
                    {
                        File.SetAttributes(filename, File.GetAttributes(filename) | FileAttributes.Hidden);
                    }

                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.FileNotFound;
                }
            }
            catch (PathTooLongException)
            {
                return StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (FileNotFoundException)
            {
                return StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                return StatusCode.NotSupported;
            }
            catch (IOException)
            {
                return StatusCode.IOError;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }



        /// <summary>
        /// R removes ReadOnly
        /// T removes Temporary
        /// H removes Hidden
        /// </summary>
        public StatusCode RemoveAttribute(string filename, string attributes)
        {
            // Letters are matched as in AddAttribute; a letter whose attribute is not set leaves
            // the file unchanged and still gives Ok.
            try
            {
                if (File.Exists(filename))
                {
                    if (attributes.Contains("R"))
                    {
                        // ANDing with the complement clears only this bit. Example: ReadOnly |
                        // Hidden with "R" leaves Hidden.
                        File.SetAttributes(filename, File.GetAttributes(filename) & ~FileAttributes.ReadOnly);
                    }

                    if (attributes.Contains("T"))
                    {
                        File.SetAttributes(filename, File.GetAttributes(filename) & ~FileAttributes.Temporary);
                    }

                    if (attributes.Contains("H"))
                    {
                        File.SetAttributes(filename, File.GetAttributes(filename) & ~FileAttributes.Hidden);
                    }
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.FileNotFound;
                }
            }
            catch (PathTooLongException)
            {
                return StatusCode.PathTooLong;
            }
            catch (DirectoryNotFoundException)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (FileNotFoundException)
            {
                return StatusCode.FileNotFound;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                return StatusCode.NotSupported;
            }
            catch (IOException)
            {
                return StatusCode.IOError;
            }
            catch (Exception)
            {
                return StatusCode.Error;
            }
        }


    }
}
