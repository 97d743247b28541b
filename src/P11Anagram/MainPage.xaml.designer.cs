#pragma warning disable 1591

namespace P11Anagram {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        internal System.Windows.Media.Animation.Storyboard sbShowMsg;
        
        internal System.Windows.Controls.Canvas LayoutRoot;
        
        internal System.Windows.Controls.TextBox txtscramble;
        
        internal System.Windows.Controls.TextBox txtanswer;
        
        internal System.Windows.Controls.Button btnGuess;
        
        internal System.Windows.Controls.Button btnnword;
        
        internal System.Windows.Controls.StackPanel msgpanel;
        
        internal System.Windows.Controls.TextBlock txtmsg;
        
        internal System.Windows.Controls.Button btnSet;
        
        internal System.Windows.Controls.TextBlock txtpts;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/P11Anagram;component/MainPage.xaml", System.UriKind.Relative));
            this.sbShowMsg = ((System.Windows.Media.Animation.Storyboard)(this.FindName("sbShowMsg")));
            this.LayoutRoot = ((System.Windows.Controls.Canvas)(this.FindName("LayoutRoot")));
            this.txtscramble = ((System.Windows.Controls.TextBox)(this.FindName("txtscramble")));
            this.txtanswer = ((System.Windows.Controls.TextBox)(this.FindName("txtanswer")));
            this.btnGuess = ((System.Windows.Controls.Button)(this.FindName("btnGuess")));
            this.btnnword = ((System.Windows.Controls.Button)(this.FindName("btnnword")));
            this.msgpanel = ((System.Windows.Controls.StackPanel)(this.FindName("msgpanel")));
            this.txtmsg = ((System.Windows.Controls.TextBlock)(this.FindName("txtmsg")));
            this.btnSet = ((System.Windows.Controls.Button)(this.FindName("btnSet")));
            this.txtpts = ((System.Windows.Controls.TextBlock)(this.FindName("txtpts")));
        }
    }
}
