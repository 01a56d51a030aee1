#pragma warning disable 1591

namespace WebinstallerDemo {
    
    
    /// <summary>
    /// StartDemo
    /// </summary>
    public partial class StartDemo : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #line 18 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Image solbenia_logo;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Label Heading;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Label ServiceUserName;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Image close_logo;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Label lblBusiness;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Label lbl_CustId;
        
        #line default
        #line hidden
        
        
        #line 64 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Button CustId_go;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Button btnAddParticipant;
        
        #line default
        #line hidden
        
        
        #line 71 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.ComboBox JoinEmployee;
        
        #line default
        #line hidden
        
        
        #line 74 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Button btnAddParticipant1;
        
        #line default
        #line hidden
        
        
        #line 77 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.ListView lvUsers;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Button StartdemoSubmit;
        
        #line default
        #line hidden
        
        
        #line 137 "..\..\StartDemo.xaml"
        internal System.Windows.Controls.Label lblInterNet;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/WebinstallerDemo;component/startdemo.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\StartDemo.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 18 "..\..\StartDemo.xaml"
            this.solbenia_logo = ((System.Windows.Controls.Image)(target));
            
            #line default
            #line hidden
            return;
            case 2:
            this.Heading = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.ServiceUserName = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            
            #line 24 "..\..\StartDemo.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            this.close_logo = ((System.Windows.Controls.Image)(target));
            return;
            case 6:
            this.lblBusiness = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.lbl_CustId = ((System.Windows.Controls.Label)(target));
            return;
            case 8:
            this.CustId_go = ((System.Windows.Controls.Button)(target));
            
            #line 64 "..\..\StartDemo.xaml"
            this.CustId_go.Click += new System.Windows.RoutedEventHandler(this.go_reload_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.btnAddParticipant = ((System.Windows.Controls.Button)(target));
            
            #line 70 "..\..\StartDemo.xaml"
            this.btnAddParticipant.Click += new System.Windows.RoutedEventHandler(this.Button_Click_2);
            
            #line default
            #line hidden
            return;
            case 10:
            this.JoinEmployee = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 11:
            this.btnAddParticipant1 = ((System.Windows.Controls.Button)(target));
            return;
            case 12:
            this.lvUsers = ((System.Windows.Controls.ListView)(target));
            return;
            case 14:
            this.StartdemoSubmit = ((System.Windows.Controls.Button)(target));
            
            #line 127 "..\..\StartDemo.xaml"
            this.StartdemoSubmit.Click += new System.Windows.RoutedEventHandler(this.StartdemoSubmit_Click);
            
            #line default
            #line hidden
            return;
            case 15:
            this.lblInterNet = ((System.Windows.Controls.Label)(target));
            return;
            }
            this._contentLoaded = true;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            if (connectionId == 13)
            {
            
            #line 89 "..\..\StartDemo.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_3);
            
            #line default
            #line hidden
            }
        }
    }
}


#pragma warning restore 1591
