/*
 * Dialog for choosing the scan folder: it opens showing Operation's current scan directory, OK
 * stores the typed text back through SetScanDirect and closes with a true result, and Cancel
 * closes with false and changes nothing.
 */
using System;
using System.Windows;
using GarleTra;

namespace Sakura
{
    /// <summary>
    /// Interaction logic for FilenameControl.xaml
    /// </summary>
    public partial class FilenameControl : Window, IDisposable
    {
        public FilenameControl()
        {
            InitializeComponent();
            FolderTextBox.Text = Operation.GetScanDirectory();
        }

        public void SetParentInstance(ScannerSave parent)
        {
            if (parent != null)
            {
                // A null parent leaves the dialog without an owner.
                this.Owner = Window.GetWindow(parent);
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Operation.SetScanDirect(FolderTextBox.Text);
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public void Dispose()
        {
            //Nothing is held once the window has closed.
        }
    }
}
