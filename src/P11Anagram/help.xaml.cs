/*
 * Child window that lists multiples of 10 up to the number of words in words.xml and, on OK,
 * stores the chosen number in MainPage's static howmany before closing. It counts the words
 * through its own MainPage instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace P11Anagram
{
    public partial class help : ChildWindow
    {

        MainPage mp = new MainPage();

        public help()
        {
            InitializeComponent();
            LoadCount();
        }

        private void LoadCount()
        {
            int tot= mp.GetTot();
            // With 25 words the choices are 10 and 20; with fewer than 10 words there are none.
            for (int i = 10; i <= tot; i=i+10)
                cbowordcount.Items.Add(i);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (cbowordcount.SelectedIndex < 0)
            {
                txtmsg.Text = "Please select no. of words";
                return;
            }

            MainPage.howmany = (int)cbowordcount.SelectedItem;
            DialogResult = true;
        }
    }
}
