/*
 * Loads registry settings at startup; on exit writes them back, then reports collected errors,
 * then closes the scanner connection, in that order.
 */
using System.Windows;

namespace GarleTra
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Operation.ReadRegistryKeys();
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            Operation.WriteRegistryKeys();
            Operation.HandleErrorReport();
            Operation.TerminateScannerConnection();
        }
    }
}
