/*
 * Hosts every page: it registers with Switcher before the first Switch, which needs that target,
 * and Navigate replaces its whole content.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarleTra
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Switcher.pageSwitcher = this;
            Switcher.Switch(new MainPage());
        }

        public void Navigate(UserControl nextPage)
        {
            this.Content = nextPage;
        }
    }
}
