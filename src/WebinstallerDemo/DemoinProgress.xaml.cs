/*
 * A small window shown while a demo runs. On creation it writes the start time into the
 * application's INI file, and once loaded it moves to the bottom-right corner of the primary
 * screen. Its end button asks for confirmation, then closes this window and opens EndDemo modally.
 */
using System;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WebinstallerDemo
{
    /// <summary>
    /// Interaction logic for DemoinProgress.xaml
    /// </summary>
    public partial class DemoinProgress : Window
    {
        IniFile ini;
        public DemoinProgress()
        {
            String iniPath = AppDomain.CurrentDomain.BaseDirectory + "webinstallerdemo.ini";
            this.ini = new IniFile(iniPath);
            this.Loaded += new RoutedEventHandler(DemoinProgress_Loaded);
            InitializeComponent();

            ini.IniWriteValue("Demo", "start_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        void DemoinProgress_Loaded(object sender, RoutedEventArgs e)
        {
            // Aligning the right and bottom edges to the working area keeps the window clear of
            // the taskbar. The arithmetic uses Width and Height, so both must have numeric values.
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
           

        }

        private void end_Button_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to end demo?", "Trial Demo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    this.Close();
                }
                catch (Exception)
                {
                }


                EndDemo ed = new EndDemo();
                ed.ShowDialog();
            }
        }
    }
}
