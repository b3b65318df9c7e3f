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
        private Operation.DllErrorReturn ErrorCallbackA;

        #endregion

        #region Default Methods

        public MainPage()
        {
            InitializeComponent();

            scannerSave = new ScannerSave();
            scannerSave.SetParentInstance(this);

            ErrorCallbackA = Operation.SetError;
            Operation.pcName = Environment.MachineName;
            Operation.InitiateScanLib(Operation.pcName, ErrorCallbackA, null, null, null, scannerSave.SlaveCallbackA, null);
        }

        #endregion

        #region Actions

        private void ScannerInfoButton_Click(object sender, RoutedEventArgs e)
        {
            Switcher.Switch(scannerSave);
        }

        #endregion
    }
}
