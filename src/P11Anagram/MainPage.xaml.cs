/*
 * Runs an anagram guessing game. On load it counts the word elements in words.xml, builds a random
 * order of their ids and shows the scrambled form of the first. curword indexes into that order,
 * plain holds the expected answer for the word shown, and points keeps the score. A correct guess
 * adds 10 and advances, while skipping takes away 5 and reveals the answer. Both stop once curword
 * reaches howmany, a static limit that the help window can overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml;

namespace P11Anagram
{
    public partial class MainPage : UserControl
    {

        string wordsource = "words.xml"; //location from where words for game needs to be picked
        /// <summary>
        /// Static so the help window can set it; MainPage_Loaded resets it to the full word count.
        /// </summary>
        public static int howmany = 0;

        /// <summary>
        /// A random order of the ids 0 to word count minus one.
        /// </summary>
        List<int> rndnos = new List<int>();
        int points = 0;
        int curword = 0;
        int tot = 0;
        string id = "";
        string plain = "";
        string cipher = "";


        public MainPage()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            btnGuess.Click+=new RoutedEventHandler(btnGuess_Click);
            btnnword.Click += new RoutedEventHandler(btnnword_Click);
            btnSet.Click += new RoutedEventHandler(btnSet_Click);

            // generate gets the full count, so rndnos holds every id; howmany only caps how far
            // curword may advance.
            rndnos=generate(0, GetTot());
            LoadXML(rndnos[curword]);

            howmany = GetTot(); 

            // Adding zero just shows the starting score.
            ShowPts(0);

            
        }

        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            help hlpwin = new help();
            hlpwin.Show();
        }

        private void btnnword_Click(object sender, RoutedEventArgs e)
        {
            // The advance comes before the limit check, so skipping the last allowed word ends the
            // game with no penalty and no revealed answer.
            curword = curword + 1;

            if (curword >= howmany)
            {
                ShowMsg("Game Over !" + "\nWords selected " + howmany);
                return;
            }

            if (curword < rndnos.Count)
                {
                    ShowPts(-5);
                    // The answer is shown before LoadXML replaces plain with the next word's
                    // answer.
                    ShowMsg("Answer was : " + plain);
                    LoadXML(rndnos[curword]);
                }             
            else
                    ShowMsg("Out of Words !\nGame Over");
       }

        private void btnGuess_Click(object sender, RoutedEventArgs e)
        {

            if (curword >= howmany)
            {
                ShowMsg("Game Over !" + "\nWords selected " + howmany);
                return;
            }

            // The guess is trimmed and lower-cased, then compared exactly with plain as stored in
            // the file.
            if (txtanswer.Text.Trim().ToLower() == plain) { //verify guess
                curword = curword + 1;
                ShowPts(10);
                ShowMsg("Correct !");
                txtanswer.Text = "";

                if (curword < rndnos.Count)
                {
                    LoadXML(rndnos[curword]);
                }
                else
                {
                    ShowMsg("Out of Words !\nGame Over");
                }                
            }
            else
                ShowMsg("In-correct !"); //wrong guess
        }

        /// <summary>
        /// Scans all of words.xml on each call and copies plain and cipher from the word element
        /// whose id equals n. If no id matches, the previous word stays in place, while id still
        /// ends as the last word's id. An id that is not an integer makes Int32.Parse throw.
        /// </summary>
        private void LoadXML(int n)
        {
            XmlReader reader = XmlReader.Create(wordsource);
            reader.MoveToContent();

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "word")
                    {
                        id = reader.GetAttribute("id");
                        if (n == Int32.Parse(id))
                        {
                            txtanswer.Text = "";
                            plain = reader.GetAttribute("plain");
                            cipher = reader.GetAttribute("cipher");
                            txtscramble.Text = cipher; 
                        }
                    }
                }              
            }       
        }

        private void ShowMsg(string txt) {
            txtmsg.Text = txt;

            // Stopping an active storyboard first lets Begin replay the message animation from its
            // start for each new message.
            if(sbShowMsg.GetCurrentState().Equals(System.Windows.Media.Animation.ClockState.Active))
                    sbShowMsg.Stop();
            
            sbShowMsg.Begin();
        }


        private void ShowPts(int s) {
            points = points +s;
            txtpts.Text = "Points : "+points;
        }

        /// <summary>
        /// Counts word elements the same way LoadXML finds them, and also leaves the count in tot.
        /// </summary>
        internal int GetTot() {
            tot = 0;
            XmlReader reader = XmlReader.Create(wordsource);
            reader.MoveToContent();

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "word")
                    {
                        tot = tot + 1;                        
                    }
                }
            }       
            return tot;
        }

        /// <summary>
        /// Returns min to max-1 in random order by drawing repeatedly and discarding repeats. For
        /// example, min 0 and max 3 with draws 2, 2, 0, 1 gives [2, 0, 1]. Equal bounds give an
        /// empty list.
        /// </summary>
        private List<int> generate(int min, int max) {

            List<int> rndlist = new List<int>();
            rndnos.Clear();
            rndlist.Clear();

            Random r = new Random();

            while (rndlist.Count < max - min)
            {
                int n = r.Next(min, max);
                if (!rndlist.Contains(n))
                {
                    rndlist.Add(n);
                }
            }
           return rndlist;

        }

        private void txtanswer_KeyDown(object sender, KeyEventArgs e)
        {
            // The guess handler ignores its arguments, so Enter can pass nulls.
            if (e.Key == Key.Enter) 
                btnGuess_Click(null, null);
        }

    }
}
