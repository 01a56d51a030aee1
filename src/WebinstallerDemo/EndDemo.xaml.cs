/*
 * Collects end-of-demo feedback and submits it. The list and per-participant edits act on the
 * shared staticRes.participants objects: focusing a row sets the selected participant, and the
 * comment box and activity combo write into the participant with the same mobile number.
 * Submitting checks the overall star rating, feedback length and edition, then, when online,
 * completes the session under staticRes.sessionid through ApiClass and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using log4net;

namespace WebinstallerDemo
{
    /// <summary>
    /// Interaction logic for EndDemo.xaml
    /// </summary>
    public partial class EndDemo : System.Windows.Window
    {
        /// <summary>
        /// Set by SelectCurrentItem when a row gets keyboard focus; the comment and activity
        /// handlers find participants through it.
        /// </summary>
        private User _selectedUser;
        private string ratingValue;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The currently selected contact.
        /// </summary>
        public User SelectedParticipant
        {
            get
            {
                return _selectedUser;
            }

            set
            {
                _selectedUser = value;
            }
        }
        /// <summary>
        /// The sender must be a ListViewItem whose DataContext is a User, as the rows bound to
        /// staticRes.participants are.
        /// </summary>
        protected void SelectCurrentItem(object sender,
                                KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.ListViewItem item = (System.Windows.Controls.ListViewItem)sender;
            SelectedParticipant = (User)item.DataContext;
        }
        public EndDemo()
        {
            InitializeComponent();

            ServiceUserName.Content = staticRes.logininfo.UserName;
            List<string> editionList = new List<string>();
            editionList.Add("Starter");
            editionList.Add("Standard");
            editionList.Add("Professional");
            editionList.Add("Enterprise");


            // The list shows the shared participant objects themselves, so edits made through it
            // are what submit_SessionDetails sends.
            lvUsers.ItemsSource = staticRes.participants;
            cmbcustomerPrefferedEdition.ItemsSource = editionList;
        }

        /// <summary>
        /// Ends the application without submitting anything.
        /// </summary>
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            log.Info("----------Closed by User----------");
            this.Close();
            Application.Current.Shutdown();
        }

        private void EnddemoSubmit_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // A star value of 0, the rating control's default, means no overall rating was
                // given.
                if (rateCtl.Value == 0 || demofeeback.Text =="")
                {
                    System.Windows.MessageBox.Show("Give Rating and enter feedback", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    log.Warn("Give Rating and enter feedback");
                    return;
                }
                // Length counts characters, so 19 characters are rejected and 20 accepted.
                if (demofeeback.Text.Length <20)
                {
                    System.Windows.MessageBox.Show("Feedback cannot be less than 20 characters", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    log.Warn("Feedback cannot be less than 20 characters");
                    return;
                }

                var editionPref = cmbcustomerPrefferedEdition.Text;
                if (editionPref == "")
                {
                    System.Windows.MessageBox.Show("Edtion Selection is Mandatory", "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    log.Warn("Edtion Selection is Mandatory");
                    return;
                }
                log.Info("Rating : " + rateCtl.Value + " Feedback : " + demofeeback.Text);
                // Offline, the window stays open with all entries kept, so submission can be
                // retried.
                if (InternetCS.IsConnectedToInternet() == true)
                {

                    ApiClass apiobj = new ApiClass();
                    // An empty duration is sent. The return value is ignored, so shutdown
                    // happens whatever the result.
                    apiobj.submit_SessionDetails(staticRes.sessionid.ToString(), "", rateCtl.Value, demofeeback.Text, editionPref);
                    Application.Current.Shutdown();
                }
                else
                {
                    System.Windows.MessageBox.Show("Cannot connect to internet", "Trial Demo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

                }

            }
            catch (Exception ar)
            {
                System.Windows.MessageBox.Show(ar.Message, "Trial Demo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                log.Error(ar.ToString());
            }

        }
        /// <summary>
        /// Needs a participant selected first; the comment goes to the first participant whose
        /// mobile number matches, so with a shared number only that first one receives it.
        /// </summary>
        private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;
            User s = staticRes.participants.FirstOrDefault(x => x.Mobile == SelectedParticipant.Mobile);
            if (s != null)
            {
                s.feedback = txt.Text;
            }
        }
        
        private void rateCtl_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Maps the activity label to a rating from 4 for Very Active down to 1 for Listener; any
        /// other label leaves the rating unchanged. Like the comment handler, it needs a selected
        /// participant with a matching mobile number.
        /// </summary>
        private void ComboBoxItem_Selected(object sender, System.Windows.RoutedEventArgs e)
        {
            string value = (e.Source as ComboBoxItem).Content.ToString();
            User s = staticRes.participants.FirstOrDefault(x => x.Mobile == SelectedParticipant.Mobile);
            switch (value)
            {
                case "Very Active":
                    s.Prating = 4;
                    break;
                case "Active":
                    s.Prating = 3;
                    break;
                case "Normal":
                    s.Prating = 2;
                    break;
                case "Listener":
                    s.Prating = 1;
                    break;
            }
        }
        
    }
}
