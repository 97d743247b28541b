#pragma warning disable 1591

namespace P11Anagram {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public partial class help : System.Windows.Controls.ChildWindow {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Button OKButton;
        internal System.Windows.Controls.ComboBox cbowordcount;
        internal System.Windows.Controls.TextBlock txtmsg;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/P11Anagram;component/help.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.OKButton = ((System.Windows.Controls.Button)(this.FindName("OKButton")));
            this.cbowordcount = ((System.Windows.Controls.ComboBox)(this.FindName("cbowordcount")));
            this.txtmsg = ((System.Windows.Controls.TextBlock)(this.FindName("txtmsg")));
        }
    }
}
