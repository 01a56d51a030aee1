#pragma warning disable 1591

namespace WebinstallerDemo {
    
    
    /// <summary>
    /// DemoinProgress
    /// </summary>
    public partial class DemoinProgress : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 12 "..\..\DemoinProgress.xaml"
        internal System.Windows.Controls.StackPanel EndDemopanel;
        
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
            System.Uri resourceLocater = new System.Uri("/WebinstallerDemo;component/demoinprogress.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\DemoinProgress.xaml"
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
            this.EndDemopanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 2:
            
            #line 13 "..\..\DemoinProgress.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.end_Button_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}


#pragma warning restore 1591
