/*
 * Plays the anagram game through the stubbed controls and checks messages, points and the settings
 * window against the program's words.xml, which maps each scrambled cipher to its plain word. Each
 * test starts a new App with OnStartup and takes the root MainPage, or the ChildWindow that a
 * click opens. Input is given the way the host gives it: OnClick on buttons, a direct set of
 * TextBox.Text, or a KeyDown raised with Enter. The expected values come from the assertions: 10
 * points for a right guess, minus 5 for skipping a word.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using Xunit;

namespace P11Anagram.Tests
{
    // One class: the game keeps static state and the error test moves the current directory.
    public class GameTests
    {
        public GameTests()
        {
            // xUnit makes a new instance for every test, so each test starts in the output folder,
            // where both Words() and the game's startup find words.xml by its relative name.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        }

        static MainPage Start()
        {
            App app = new App();
            app.OnStartup();
            return (MainPage)app.RootVisual;
        }

        // cipher -> plain, from the program's own word list
        static Dictionary<string, string> Words()
        {
            // ToDictionary throws on a repeated cipher or on a word that has no cipher attribute,
            // so each word needs a cipher of its own.
            return XDocument.Load("words.xml").Root.Elements("word")
                .ToDictionary(w => (string)w.Attribute("cipher"), w => (string)w.Attribute("plain"));
        }

        [Fact]
        public void StartShowsAScrambledWordAndNoPoints()
        {
            App app = new App();
            app.OnStartup();
            MainPage page = Assert.IsType<MainPage>(app.RootVisual);
            Assert.Contains(page.txtscramble.Text, Words().Keys);
            Assert.Equal("Points : 0", page.txtpts.Text);
        }

        [Fact]
        public void GuessScoresOnlyTheRightWord()
        {
            MainPage page = Start();
            string cipher = page.txtscramble.Text;
            // An empty answer and a wrong answer are both expected to leave the word and the score
            // unchanged.
            foreach (string wrong in new string[] { "", "wrong" })
            {
                page.txtanswer.Text = wrong;
                page.btnGuess.OnClick();
                Assert.Equal("In-correct !", page.txtmsg.Text);
                Assert.Equal(cipher, page.txtscramble.Text);
                Assert.Equal("Points : 0", page.txtpts.Text);
            }

            // Padding and upper case must still score, so the guess is expected to be matched
            // after trimming and without regard to case.
            page.txtanswer.Text = " " + Words()[cipher].ToUpper() + " ";
            page.btnGuess.OnClick();
            Assert.Equal("Correct !", page.txtmsg.Text);
            Assert.Equal("Points : 10", page.txtpts.Text);
            Assert.Equal("", page.txtanswer.Text);
            Assert.NotEqual(cipher, page.txtscramble.Text);
        }

        [Fact]
        public void EnterGuessesLikeTheButton()
        {
            MainPage page = Start();
            page.txtanswer.Text = Words()[page.txtscramble.Text];
            page.txtanswer.OnKeyDown(new KeyEventArgs(Key.Enter));
            Assert.Equal("Correct !", page.txtmsg.Text);
            Assert.Equal("Points : 10", page.txtpts.Text);
        }

        [Fact]
        public void NextWordShowsTheAnswerAndTakesFivePoints()
        {
            MainPage page = Start();
            string cipher = page.txtscramble.Text;
            page.btnnword.OnClick();
            Assert.Equal("Answer was : " + Words()[cipher], page.txtmsg.Text);
            // A skip from zero gives -5, so the score may go below zero.
            Assert.Equal("Points : -5", page.txtpts.Text);
            Assert.NotEqual(cipher, page.txtscramble.Text);
        }

        [Fact]
        public void SettingsSetTheNumberOfWords()
        {
            MainPage page = Start();
            page.btnSet.OnClick();
            help window = Assert.IsType<help>(ChildWindow.OpenWindow);
            // The items are compared with Equals, so they must be the ints 10 and 20, not strings.
            Assert.Equal(new object[] { 10, 20 }, window.cbowordcount.Items);

            window.OKButton.OnClick();
            Assert.Equal("Please select no. of words", window.txtmsg.Text);
            Assert.Same(window, ChildWindow.OpenWindow);

            window.cbowordcount.SelectedIndex = 0;
            window.OKButton.OnClick();
            Assert.Equal(10, MainPage.howmany);
            Assert.Null(ChildWindow.OpenWindow);
        }

        [Fact]
        public void GameEndsAfterTheChosenWordsOrTheLastWord()
        {
            MainPage page = Start();
            MainPage.howmany = 10;
            for (int i = 0; i < 10; i++)
                page.btnnword.OnClick();
            // After 10 skips the game reports the count, and a further Guess leaves that message
            // in place.
            Assert.Equal("Game Over !\nWords selected 10", page.txtmsg.Text);
            page.btnGuess.OnClick();
            Assert.Equal("Game Over !\nWords selected 10", page.txtmsg.Text);

            page = Start();
            Dictionary<string, string> words = Words();
            for (int i = 0; i < 20; i++)
            {
                page.txtanswer.Text = words[page.txtscramble.Text];
                page.btnGuess.OnClick();
            }
            // Twenty right guesses at 10 points each give the 200 expected here.
            Assert.Equal("Out of Words !\nGame Over", page.txtmsg.Text);
            Assert.Equal("Points : 200", page.txtpts.Text);
        }

        [Fact]
        public void MissingWordListIsReportedToThePage()
        {
            TextWriter standardError = Console.Error;
            StringWriter error = new StringWriter();
            // The stub's HtmlWindow.Eval writes the page's script to standard error, so that is
            // where the report is caught, in a new empty folder that has no words.xml.
            Console.SetError(error);
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            try
            {
                // No exception may escape: the stub's Run rethrows unless a handler sets Handled,
                // so the App has to handle the error and mark it handled.
                new App().OnStartup();
            }
            finally
            {
                Console.SetError(standardError);
                Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            }
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application", error.ToString());
            Assert.Contains("words.xml", error.ToString());
        }
    }
}
