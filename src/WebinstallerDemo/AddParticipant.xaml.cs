/*
 * A dialog that collects a participant's name, mobile number and optional email, validates them,
 * and appends a User to the static staticRes.participants collection that StartDemo also binds to.
 * Mobile input is filtered to digits as it is typed. Mobile and email are checked when their boxes
 * lose focus, and focus stays in a box until its value is fixed. The add button repeats every
 * check before adding.
 */
using log4net;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WebinstallerDemo
{
    /// <summary>
    /// Interaction logic for AddParticipant.xaml
    /// </summary>
    public partial class AddParticipant : Window
    {
        /// <summary>
        /// The logger is named after this class through reflection, so its lines identify this
        /// window.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger
       (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public AddParticipant()
        {
            InitializeComponent();

            // The collection is static and may already hold entries from StartDemo, so the list
            // starts visible when it has any.
            if (staticRes.participants.Count == 0)
            {
                lvUsers.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                lvUsers.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
             User participant = null;
            try
            {
                // Name and mobile are required, while email may stay empty.
                if (txtCustName.Text.Trim() == "" || txtcustmobile.Text.Trim() == "" )
                {
                    MessageBox.Show("Customer Name or Customer mobile is not entered", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    log.Warn("Customer Name or Customer mobile is not entered");
                    return;
                }
                // The focus-loss checks can be skipped by a paste or a pending check, so they are
                // made again here.
                if (txtcustmobile.Text.Trim().Length < 8 || txtcustmobile.Text.Trim().Length > 13 || new Regex("[^0-9]+").IsMatch(txtcustmobile.Text.Trim())
                    || (IsEmailAllowed(txtcustemail.Text.Trim()) == false && txtcustemail.Text.Trim() != ""))
                {
                    MessageBox.Show("Valid Mobile Number or Email Id expected", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    log.Warn("Valid Mobile Number or Email Id expected");
                    return;
                }

                log.Info("New participant added\tName : " + txtCustName.Text + " Mobile : " + txtcustmobile.Text + " Email : " + txtcustemail.Text);

                // The stored values are the untrimmed box text. Rating 0, empty feedback and
                // designation 7 match the defaults StartDemo gives to loaded contacts.
                participant = new User()
                {
                    Name = txtCustName.Text,
                    Mobile = txtcustmobile.Text,
                    Mail = txtcustemail.Text,
                    Prating = 0,
                    feedback = "",
                    DesignationId = 7
                };
                     


                staticRes.participants.Add(participant);
                // Binding the shared ObservableCollection means later adds and removals update the
                // list by themselves.
                lvUsers.ItemsSource = staticRes.participants;

               txtCustName.Text = "";
                txtcustemail.Text = "";
                txtcustmobile.Text = "";

                if (staticRes.participants.Count == 0)
                {
                    lvUsers.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    lvUsers.Visibility = System.Windows.Visibility.Visible;
                }
                txtCustName.Focus();
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Error(ex.ToString());
            }


            participant = null;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            log.Info("----------Closed by User----------");
            this.Close();
        }
        
        /// <summary>
        /// Typed text containing any non-digit is marked handled and dropped, so '7' is accepted
        /// and '-' or 'a' is not.
        /// </summary>
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        private static bool IsEmailAllowed(string text)
        {
            bool valid = false;

            var regex = new Regex(@"^[a-zA-Z0-9]([\w\.-]{0,28}[a-zA-Z0-9])?@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");


            if (text.Length > 0)
            {
                valid = regex.IsMatch(text);
            }

            return valid;
        }

        /// <summary>
        /// Marking the preview event handled cancels the focus change, so an invalid non-empty
        /// email keeps focus until it is fixed or cleared.
        /// </summary>
        private void txtcustemail_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (IsEmailAllowed(txtcustemail.Text.Trim()) == false && txtcustemail.Text.Trim() != "")
            {
                e.Handled = true;
                MessageBox.Show("Valid Email Id expected", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Warn("Valid Email Id expected " + txtcustemail);
                txtcustemail.Focus();
            }
        }


        private void txtcustmobile_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {


            // Only length is checked, since typing is already limited to digits. After trimming, 1
            // to 7 or more than 13 characters is refused: 7 digits fails, 10 passes, and an empty
            // box may be left.
            if ((txtcustmobile.Text.Trim().Length > 0 && txtcustmobile.Text.Trim().Length < 8) || txtcustmobile.Text.Trim().Length > 13)
            {
                e.Handled = true;
                MessageBox.Show("Valid Mobile Number expected", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Warn("Valid Mobile Number expected " + txtcustmobile);
                txtcustmobile.Focus();
            }


        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
