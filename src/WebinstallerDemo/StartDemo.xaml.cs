/*
 * The startup window for a product demo. It reads the application's INI file, exits if the demo is
 * marked completed, and resumes a demo marked started. It then loads the customer named in the
 * file through ApiClass and fills the employee combo and the participant list. The static class
 * staticRes holds the session id, install path, product code, participants, employees and login
 * info, and this window and AddParticipant both read and write it. Starting the demo submits the
 * details, launches the installed product and shows DemoinProgress modally, while declining only
 * launches the product and exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Media.Animation;
using log4net;
using System.Text.RegularExpressions;


namespace WebinstallerDemo
{
    /// <summary>
    /// Interaction logic for StartDemo.xaml
    /// </summary>


    public partial class StartDemo : Window
    {
        IniFile ini;
        /// <summary>
        /// These fields are read from the INI details section in the constructor and used by
        /// loadcustinfo and the submit; a missing key gives an empty string.
        /// </summary>
        private string custid;
        private string installedby;
        private string  verticalid;
        /// <summary>
        /// The logger is named after this class through reflection.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger
       (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public StartDemo()
        {
            InitializeComponent();
            log.Info("started");
            String iniPath = AppDomain.CurrentDomain.BaseDirectory + "webinstallerdemo.ini";

            // Without the INI file nothing can be configured, so the application shuts down. The
            // return is still needed because Shutdown does not stop this constructor from running
            // on.
            if (!System.IO.File.Exists(iniPath))
            {
                System.Windows.Forms.MessageBox.Show("Ini file missing");
                Application.Current.Shutdown();
                return;
            }


            this.ini = new IniFile(iniPath);

          

            // Index 0 holds the executable path, so args[1] is the first real argument.
            string[] args = Environment.GetCommandLineArgs();
            // Status comparisons are exact and case-sensitive. A missing key reads as empty and
            // matches neither state, so a fresh run proceeds.
            if (ini.IniReadValue("demo", "status").Equals("completed"))
            {
                log.Info("Demo already shown");
                MessageBox.Show("Demo already shown", "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Information);
                log.Info("Session Id : " + ini.IniReadValue("demo", "sessionid"));
                Application.Current.Shutdown();
                return;
            }


            // A pending demo is resumed by restoring the saved session id and passing the stored
            // start object to initEndDemo, after which loading continues. Convert.ToInt32 throws
            // FormatException if the stored id is empty or not numeric.
            if (ini.IniReadValue("demo", "status").Equals("started"))
            {
                log.Info("You have pending demo, please complete it");
                MessageBox.Show("You have pending demo for [" + ini.IniReadValue("demo", "businessname") + "], please complete it", "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Information);
                ApiClass ac = new ApiClass();
                staticRes.sessionid = Convert.ToInt32(ini.IniReadValue("demo", "sessionid"));
                ac.initEndDemo(ini.IniReadValue("session", "startobj"));
            }

            // The first argument selects the mode. 'webinstaller' takes the install path and
            // product code from the INI so startproduct can launch the product, and any other
            // argument sets the path to empty so startproduct launches nothing.
            if (args.Length > 1)
            {
                if (args[1].Equals("webinstaller"))
                {
                    staticRes.inspath = ini.IniReadValue("details", "InstallationPath");
                    staticRes.installedProd = ini.IniReadValue("details", "InstalledProduct");
                    log.Info("Running from Webinstaller");
                }
                else
                {
                    log.Info("Running from Product");
                    staticRes.inspath = "";
                }
            }

            custid = ini.IniReadValue("details", "custid");
            installedby = ini.IniReadValue("details", "installedby");
            verticalid = ini.IniReadValue("details", "verticalid");

            // The customer id is only displayed. Changing it means editing the INI file and
            // reloading.
            lbl_CustId.Content = custid;
            lbl_CustId.IsEnabled = false;

            // Loading runs last so the customer id and installer name above are already set; the
            // go button repeats it.
            loadcustinfo();
        }

        /// <summary>
        /// This method fetches installer login info and the customer record, then rebuilds the
        /// shared employee and participant lists from the reply. Each failure path returns before
        /// the participant list and buttons are touched.
        /// </summary>
        private void loadcustinfo()
        {
            ApiClass ac = new ApiClass();
            // ServiceUserName shows staticRes.logininfo.UserName after this call, and the same
            // name is sent on submit.
            ac.getInstalledby(installedby);
            ServiceUserName.Content = staticRes.logininfo.UserName;



            //SAM API
            string csjson = "";

            // Without a connection, checkInterNet shows a fading warning and the rest of this
            // method is skipped.
            if (checkInterNet(true) == true)
            {
                csjson = ac.get_customerInfo(custid);
                ac = null;

                // An empty reply is taken to mean the customer id is unknown.
                if (string.IsNullOrEmpty(csjson))
                {
                    MessageBox.Show("Customer id not found in SAM", "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The reply must be a JSON object. JObject.Parse throws on malformed text, and a
                // missing token makes SelectToken return null so the following ToString throws.
                var csres = JObject.Parse(csjson);
                
                if (csres.SelectToken("status").ToString().Equals("success"))
                {
                    lblBusiness.Content = csres.SelectToken("customerName").ToString();
                    // The business name is saved so that a later run can name the pending demo in
                    // its message.
                    ini.IniWriteValue("demo", "businessname", csres.SelectToken("customerName").ToString());


                    //employee
                    var empres = JArray.Parse(csres.SelectToken("jointEmployeeList").ToString());
                    // Clearing first makes a reload rebuild the list instead of appending
                    // duplicates.
                    staticRes.employeelist.Clear();

                    for (int i = 0; i <= empres.Count - 1; i++)
                    {
                        // Each employee entry needs an id convertible to int and a name.
                        int empid = (int)empres[i]["id"];
                        string empname = empres[i]["name"].ToString();
                      
                        employee ep = new employee()
                        {
                            empid = empid,
                            empName = empname,
                            type = "employee"

                        };



                        staticRes.employeelist.Add(ep);
                    }

                    JoinEmployee.ItemsSource = staticRes.employeelist;
                    JoinEmployee.DisplayMemberPath = "empName";
                    // The combo shows empName for each entry, and the first one is selected for
                    // now.
                    JoinEmployee.SelectedIndex = 0;

                    //participants
                    JArray participantsres;

                    // When the INI participants flag is exactly 'true', the customer's CONTACTS
                    // are ignored and the list starts empty, so participants must be added by
                    // hand.
                    if (ini.IniReadValue("details", "participants").Equals("true"))
                    {
                      
                        participantsres = new JArray();
                    }
                    else
                    {
                        participantsres = JArray.Parse(csres.SelectToken("CONTACTS").ToString());

                    }

                   
                    // This clears the shared collection, so a reload also discards participants
                    // added through AddParticipant.
                    staticRes.participants.Clear();
                    log.Info("----------Available Participants----------");

                    for (int i = 0; i <= participantsres.Count - 1; i++)
                    {
                        // Each contact needs name and mobile tokens, and no email is taken from
                        // the reply.
                        string name = participantsres[i]["name"].ToString();
                        string mob = participantsres[i]["mobile"].ToString();
                        log.Info("Name : "+ name + "\tMobile number : "+ mob);

                        // These defaults are the same ones AddParticipant uses for participants
                        // added by hand.
                        User participant = new User()
                        {
                            Name = name,
                            Mobile = mob,
                            Mail = "",
                            Prating = 0,
                            feedback = "",
                            DesignationId = 7
                        };

                        staticRes.participants.Add(participant);
                    }
                    //participants


                }
                else {
                    // A non-success status shows and logs the service's message and returns, so
                    // the list and buttons keep their earlier state.
                    MessageBox.Show("SAM response :" + csres.SelectToken("message").ToString(), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                    log.Error("SAM response :" + csres.SelectToken("message").ToString());
                    return;
                }


                lvUsers.ItemsSource = staticRes.participants;
                
                // Submit is enabled only when at least one participant exists, and adding stays
                // enabled in both cases.
                if (staticRes.participants.Count == 0)
                {
                    lvUsers.Visibility = System.Windows.Visibility.Hidden;
                    btnAddParticipant.IsEnabled = true;
                    StartdemoSubmit.IsEnabled = false;
                }
                else
                {
                    lvUsers.Visibility = System.Windows.Visibility.Visible;
                    btnAddParticipant.IsEnabled = true;
                    StartdemoSubmit.IsEnabled = true;
                }




                // This clears the selection made above. Unless the user picks an employee, the
                // submit uses a fresh employee whose empid is 0.
                JoinEmployee.SelectedIndex = -1;
                btnAddParticipant.IsEnabled = true;
               
                if (staticRes.participants.Count == 0)
                {
                    lvUsers.Visibility = System.Windows.Visibility.Hidden;
                    StartdemoSubmit.IsEnabled = false;
                }
                else
                {
                    lvUsers.Visibility = System.Windows.Visibility.Visible;
                    btnAddParticipant.IsEnabled = true;
                    StartdemoSubmit.IsEnabled = true;
                }
            }
        }


        /// <summary>
        /// The method returns whether InternetCS reports a connection. On failure it shows the
        /// warning label and, with autohide, fades it out.
        /// </summary>
        private bool checkInterNet(bool autohide)
        {
            if (InternetCS.IsConnectedToInternet() == false)
            {
                lblInterNet.Content = "Internet is Mandatory for Trial Demo!";
                lblInterNet.Visibility = Visibility.Visible;
                if (autohide == true)
                {
                    Animate(lblInterNet);
                }

                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows the label, waits five seconds, then fades its opacity from 1 to 0 over half a
        /// second. FillBehavior.Stop returns the opacity to its base value of 1 when the fade ends,
        /// so Completed sets the label Hidden; otherwise it would reappear.
        /// </summary>
        private void Animate(Label animateLbl)
        {
            animateLbl.Visibility = Visibility.Visible;
            var animation = new DoubleAnimation
            {
                From = 1.0,
                To = 0.0,
                FillBehavior = FillBehavior.Stop,
                BeginTime = TimeSpan.FromSeconds(5.0),
                Duration = new Duration(TimeSpan.FromSeconds(.5))
            };

            var storyboard = new Storyboard { Children = { animation } };
            Storyboard.SetTarget(animation, animateLbl);
            Storyboard.SetTargetProperty(animation, new PropertyPath(UIElement.OpacityProperty));
            storyboard.Completed += (_, __) =>
            {
                animateLbl.Visibility = Visibility.Hidden;
            };
            storyboard.Begin();
        }
       

        /// <summary>
        /// The go button reruns the whole load, which replaces the employee and participant lists.
        /// </summary>
        private void go_reload_Click(object sender, RoutedEventArgs e)
        {
            loadcustinfo();
        }

        /// <summary>
        /// The connection is checked first, then at least one participant is required. Yes submits
        /// the details, hides this window, launches the product and blocks in DemoinProgress. No
        /// launches the product without a demo and exits.
        /// </summary>
        private void StartdemoSubmit_Click(object sender, RoutedEventArgs e)
        {
            if (checkInterNet(true) == false)
            {
                return;
            }

            if (staticRes.participants.Count == 0) {
                MessageBox.Show("Add participants and continue or Click GO button to load Customer details", "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            if (MessageBox.Show("Do you want to start product demonstration now ?", "Instant product demonstration", MessageBoxButton.YesNo, MessageBoxImage.Information) == System.Windows.MessageBoxResult.Yes)
            {

                // The list always holds exactly one id: the selected employee's, or 0 when nothing
                // is selected.
                List<int> joinEmpList = new List<int>();
                employee employeeobj = new employee();

                if (JoinEmployee.SelectedIndex != -1)
                {
                    employeeobj = (employee)JoinEmployee.SelectedItem;
                    

                }
                joinEmpList.Add(employeeobj.empid);

                ApiClass ac = new ApiClass();
                // The arguments are the login user name, the customer id, a fixed code string, the
                // vertical id and the one-entry employee list.
                ac.submit_ParticipantDetails(staticRes.logininfo.UserName, custid, "500070SD", verticalid, joinEmpList, "");

                // The window is hidden rather than closed, so this object stays alive while the
                // demo window runs modally.
                this.Hide();
                startproduct();

                DemoinProgress dpg = new DemoinProgress();
                // ShowDialog blocks here until the demo window closes.
                dpg.ShowDialog();
            }
            else {
                startproduct();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Starts the executable matching the product code read from the INI, and only if that file
        /// exists under the install path. An empty path launches nothing and an unknown code
        /// matches no case. RPOS6 and RPOS6.5 can start two executables.
        /// </summary>
        private void startproduct()
        {
            if (staticRes.inspath != "") {
                log.Info("Starting Product");
                switch (staticRes.installedProd)
                {
                    case "DE6":
                        if (System.IO.File.Exists(staticRes.inspath + "\\AlreLinDE.exe") == true)
                        {
                            System.Diagnostics.Process.Start(staticRes.inspath + "\\AlreLinDE.exe");
                        }
                        break;
                    case "RPOS7":
                        if (System.IO.File.Exists(staticRes.inspath + "\\RetailPOS.exe") == true)
                        {
                            System.Diagnostics.Process.Start(staticRes.inspath + "\\RetailPOS.exe");
                        }
                        break;
                    case "RPOS6":
                    case "RPOS6.5":
                        if (System.IO.File.Exists(staticRes.inspath + "\\REPOS.exe") == true)
                        {
                            System.Diagnostics.Process.Start(staticRes.inspath + "\\REPOS.exe");
                        }
                        if (System.IO.File.Exists(staticRes.inspath + "\\AlreLinRPOS.exe") == true)
                        {
                            System.Diagnostics.Process.Start(staticRes.inspath + "\\AlreLinRPOS.exe");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Closing this window also shuts the application down, whatever other windows are open.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            log.Info("----------Closed by User----------");
            this.Close();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// After the dialog closes, the list and submit button are refreshed from the shared
        /// collection that AddParticipant may have changed.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            AddParticipant ap = new AddParticipant();
            ap.ShowDialog();
            lvUsers.ItemsSource = staticRes.participants;
            if (staticRes.participants.Count == 0)
            {
                lvUsers.Visibility = System.Windows.Visibility.Hidden;
                btnAddParticipant.IsEnabled = true;
                StartdemoSubmit.IsEnabled = false;
            }
            else
            {

                lvUsers.Visibility = System.Windows.Visibility.Visible;
                btnAddParticipant.IsEnabled = true;
                StartdemoSubmit.IsEnabled = true;
            }
        }

        /// <summary>
        /// Raised by a button inside a list row, whose DataContext is that row's User. Removing it
        /// from the ObservableCollection removes the row.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            User item = (User)btn.DataContext;
            log.Info("Participant Removed\tName : " + item.Name + "\tMobile : " + item.Mobile);
            staticRes.participants.Remove(item);
        }

        /// <summary>
        /// Typed text containing any non-digit is marked handled and dropped.
        /// </summary>
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);          
        }

        /// <summary>
        /// Setting DialogResult requires the window to have been opened with ShowDialog, and it
        /// closes the window as well.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }



    /// <summary>
    /// Process-wide state shared by StartDemo, AddParticipant and ApiClass. The fields are static,
    /// so every window sees the same lists, and a reload clears them for all.
    /// </summary>
    static class staticRes {
        public static int sessionid;
        public static string inspath;
        public static string installedProd;
        /// <summary>
        /// The ObservableCollection raises change notifications, so list views bound to it update
        /// on Add and Remove without rebinding.
        /// </summary>
        public static ObservableCollection<User> participants = new ObservableCollection<User>();

        /// <summary>
        /// This is a plain List that raises no change notifications, so the combo is rebound after
        /// each fill.
        /// </summary>
        public static List<employee> employeelist = new List<employee>();
        /// <summary>
        /// Starts as an empty instance, so reading UserName before anything sets it gives null
        /// instead of throwing.
        /// </summary>
        public static LoginInfo logininfo = new LoginInfo(); 


        
    }


    /// <summary>
    /// A participant record built both from the customer's contacts and by AddParticipant, with
    /// rating 0, empty feedback and designation 7.
    /// </summary>
    public class User
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Mail { get; set; }
        public int DesignationId { get; set; }
        public int Prating { get; set; }
        public string feedback { get; set; }
    }

    /// <summary>
    /// An entry for the join-employee combo, which displays empName; empid is the value the submit
    /// sends.
    /// </summary>
    public class employee
    {
        public int empid { get; set; }
        public string empName { get; set; }
        public  string type { get; set; }


    }

    /// <summary>
    /// Login details held in staticRes.logininfo. UserName is shown in the header label and sent on
    /// submit.
    /// </summary>
    public class LoginInfo
    {
        public string UserName { get; set; }
        public long UserId { get; set; }
        public string CustomerId { get; set; }
        public string UserType { get; set; }
        public string AlertEmailId { get; set; }
        public string MobileNo { get; set; }
        public string Orderno { get; set; }
        public string TaxMode { get; set; }
        public string Country { get; set; }

    }

}
