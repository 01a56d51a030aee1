#pragma warning disable 1591

namespace WebinstallerDemo {
    
    
    /// <summary>
    /// AddParticipant
    /// </summary>
    public partial class AddParticipant : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 13 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.Image close_logo;
        
        #line default
        #line hidden
        
        
        #line 18 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.Image solbenia_logo;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.Image back;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.Label Heading;
        
        #line default
        #line hidden
        
        
        #line 87 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.TextBox txtCustName;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.TextBox txtcustmobile;
        
        #line default
        #line hidden
        
        
        #line 113 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.TextBox txtcustemail;
        
        #line default
        #line hidden
        
        
        #line 134 "..\..\AddParticipant.xaml"
        internal System.Windows.Controls.ListView lvUsers;
        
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
            System.Uri resourceLocater = new System.Uri("/WebinstallerDemo;component/addparticipant.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\AddParticipant.xaml"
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
            
            #line 12 "..\..\AddParticipant.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_1);
            
            #line default
            #line hidden
            return;
            case 2:
            this.close_logo = ((System.Windows.Controls.Image)(target));
            return;
            case 3:
            this.solbenia_logo = ((System.Windows.Controls.Image)(target));
            return;
            case 4:
            
            #line 21 "..\..\AddParticipant.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_2);
            
            #line default
            #line hidden
            return;
            case 5:
            this.back = ((System.Windows.Controls.Image)(target));
            return;
            case 6:
            this.Heading = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.txtCustName = ((System.Windows.Controls.TextBox)(target));
            return;
            case 8:
            this.txtcustmobile = ((System.Windows.Controls.TextBox)(target));
            
            #line 105 "..\..\AddParticipant.xaml"
            this.txtcustmobile.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.NumberValidationTextBox);
            
            #line default
            #line hidden
            
            #line 106 "..\..\AddParticipant.xaml"
            this.txtcustmobile.PreviewLostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.txtcustmobile_PreviewLostKeyboardFocus);
            
            #line default
            #line hidden
            return;
            case 9:
            this.txtcustemail = ((System.Windows.Controls.TextBox)(target));
            
            #line 118 "..\..\AddParticipant.xaml"
            this.txtcustemail.PreviewLostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.txtcustemail_PreviewLostKeyboardFocus);
            
            #line default
            #line hidden
            return;
            case 10:
            
            #line 127 "..\..\AddParticipant.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.lvUsers = ((System.Windows.Controls.ListView)(target));
            return;
            case 12:
            
            #line 157 "..\..\AddParticipant.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_1);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}


#pragma warning restore 1591
