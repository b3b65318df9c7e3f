/*
 * Plain holder for one row of error and favourites text, with no checks.
 */
namespace GarleTra
{
    public class ListInfoItem
    {
        public string ErrorsListing { get; set; }
        public string PcFavs { get; set; }
        public string PrinterFavs { get; set; }
    }
}
