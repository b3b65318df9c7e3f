using System;
using System.Windows;

namespace GarleTra
{
    /// <summary>
    /// Interaction logic for OverwriteFile.xaml
    /// </summary>
    public partial class OverwriteFile : Window, IDisposable
    {
        public OverwriteFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult closes this modal window, and ShowDialog returns the value: true
        /// for Yes, false for No.
        /// </summary>
        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public void Dispose()
        {
            //Nothing is held once the window has closed.
        }
    }
}
