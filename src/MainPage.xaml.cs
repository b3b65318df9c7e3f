/*
 * The start page builds one ScannerSave page and connects the scanner library with this machine's
 * name, Operation.SetError for errors and ScannerSave.SlaveCallback for scanner replies. The info
 * button then switches to that same ScannerSave instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GarleTra
{
    /// <summary>
    /// Interaction logic for MainPage.xaml
    /// </summary>
    public partial class MainPage : UserControl
    {
        #region Variables

        private ScannerSave scannerSave;
        //Kept here so that the scanner library's callback is not collected.
        private Operation.DllErrorReturn ErrorCallback;

        #endregion

        #region Default Methods

        public MainPage()
        {
            InitializeComponent();

            scannerSave = new ScannerSave();
            scannerSave.SetParentInstance(this);

            ErrorCallback = Operation.SetError;
            Operation.pcName = Environment.MachineName;
            Operation.InitiateScanLib(Operation.pcName, ErrorCallback, null, null, null, scannerSave.SlaveCallback, null);
        }

        #endregion

        #region Actions

        private void ScannerInfoButton_Click(object sender, RoutedEventArgs e)
        {
            // The page is reused, so its state carries over between visits.
            Switcher.Switch(scannerSave);
        }

        #endregion
    }
}
