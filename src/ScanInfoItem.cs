/*
 * Carries one scanner's details, counts included, as display strings with no parsing or checks.
 */
namespace GarleTra
{
    public class ScanInfoItem
    {
        public string Model { get; set; }
        public string ScanLength { get; set; }
        public string CopiesNos { get; set; }
        public string ScanNos { get; set; }
        public string Firmware { get; set; }
    }
}
