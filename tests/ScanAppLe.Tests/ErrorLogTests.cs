/*
 * Checks error logging: reported errors are appended to the per-user log under local application
 * data, and CheckForFile creates a missing folder and file but refuses an empty path.
 */
using System;
using System.IO;
using GarleTra;
using Xunit;

namespace ScanAppLe.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void HandleErrorReportAppendsEachErrorToTheLog()
        {
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorbevik", "ScanApp Le", "ErrorLog.log");
            // Earlier runs may have left text in the log, so it is kept to compare only what this
            // test adds.
            string before = File.Exists(log) ? File.ReadAllText(log) : "";

            Operation.SetError(12, "first fault");
            Operation.SetError(13, "second fault");
            Assert.True(Operation.HandleErrorReport());

            string added = File.ReadAllText(log).Substring(before.Length);
            Assert.Contains("Error 12: first fault", added);
            Assert.Contains("Error 13: second fault", added);
        }

        [Fact]
        public void CheckForFileCreatesAMissingFolderAndFileAndRefusesNoPath()
        {
            // A fresh GUID folder means neither the folder nor the file exists yet.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "ErrorLog.log");

            Assert.True(Operation.CheckForFile(file));
            Assert.True(File.Exists(file));
            Assert.False(Operation.CheckForFile(""));
        }
    }
}
