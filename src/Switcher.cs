/*
 * Lets pages replace the main window's content; pageSwitcher must be set before any Switch.
 */
using System.Windows.Controls;

namespace GarleTra
{
    public static class Switcher
    {
        public static MainWindow pageSwitcher;

        public static void Switch(UserControl newPage)
        {
            pageSwitcher.Navigate(newPage);
        }
    }
}
