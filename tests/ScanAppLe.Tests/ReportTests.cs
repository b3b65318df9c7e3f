/*
 * Pins the report label texts from Resource and the shape of the software version string.
 */
using GarleTra;
using Xunit;

namespace ScanAppLe.Tests
{
    public class ReportTests
    {
        [Fact]
        public void ReportLabelsResolve()
        {
            Assert.Equal("Date/Time", Resource.YearDateTimeText);
            Assert.Equal("Scanner", Resource.ScannerText);
            Assert.Equal("Scan Length", Resource.ScanLengthText);
            Assert.Equal("Copies", Resource.CopiesText);
            Assert.Equal("Scans", Resource.ScanText);
            Assert.Equal("Firmware:", Resource.FirmwareText);
            Assert.Equal("Scan Directory", Resource.ScanDirectoryText);
            // The trailing space in the favourite labels is part of the expected text.
            Assert.Equal("PC Favourite ", Resource.PCNoText);
            Assert.Equal("Printer Favourite ", Resource.PrinterNoText);
        }

        [Fact]
        public void SoftwareVersionIsTheFileVersion()
        {
            // A leading v and four dot-separated numbers, such as v1.2.3.4.
            Assert.Matches(@"^v\d+\.\d+\.\d+\.\d+$", Operation.GetSoftwareVersion());
        }
    }
}
