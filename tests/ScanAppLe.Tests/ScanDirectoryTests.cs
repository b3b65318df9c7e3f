/*
 * Shows that GetScanDirectory returns an existing folder as set, but My Documents with a trailing
 * backslash for an empty or nonexistent one.
 */
using System;
using System.IO;
using GarleTra;
using Xunit;

namespace ScanAppLe.Tests
{
    public class ScanDirectoryTests
    {
        [Fact]
        public void AnExistingFolderIsKeptAndAnEmptyOrMissingOneFallsBackToMyDocuments()
        {
            string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
            string folder = Path.GetTempPath();

            Operation.SetScanDirect(folder);
            Assert.Equal(folder, Operation.GetScanDirectory());

            Operation.SetScanDirect("");
            Assert.Equal(myDocuments, Operation.GetScanDirectory());

            // A GUID-named subfolder of the temp folder does not exist.
            Operation.SetScanDirect(Path.Combine(folder, Guid.NewGuid().ToString("N")));
            Assert.Equal(myDocuments, Operation.GetScanDirectory());
        }
    }
}
