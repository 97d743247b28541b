// Stand-in for the Silverlight browser plug-in, which no longer exists: it starts P11Anagram's App
// from its own folder (where words.xml sits, as in the package), prints what the open window shows,
// and hands each line of input to the named control of that window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Host
{
    /// <summary>
    /// Unlike the browser plug-in, which draws the page and takes mouse and keyboard input, this
    /// host shows only the named TextBox, TextBlock and ComboBox values, and a ChildWindow left
    /// open by Show replaces the root page as the target until its DialogResult is set.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            P11Anagram.App app = new P11Anagram.App();
            app.OnStartup();
            Print(OpenWindow(app));

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new char[] { ' ' }, 3);
                object control = words.Length > 1 ? OpenWindow(app).FindName(words[1]) : null;
                string text = words.Length > 2 ? words[2] : "";
                Key key;
                int index;
                Action input = null;

                if (words[0] == "click" && control is Button)
                    input = ((Button)control).OnClick;
                else if (words[0] == "type" && control is TextBox)
                    input = delegate { ((TextBox)control).Text = text; };
                else if (words[0] == "key" && control is TextBox && Enum.TryParse(text, out key))
                    input = delegate { ((TextBox)control).OnKeyDown(new KeyEventArgs(key)); };
                else if (words[0] == "select" && control is ComboBox && int.TryParse(text, out index))
                    input = delegate { ((ComboBox)control).SelectedIndex = index; };

                if (input == null)
                    Console.WriteLine("? click NAME | type NAME TEXT | key NAME KEY | select NAME INDEX");
                else
                    app.Run(input);
                Print(OpenWindow(app));
            }
            app.OnExit();
        }

        static FrameworkElement OpenWindow(Application app)
        {
            return ChildWindow.OpenWindow != null ? ChildWindow.OpenWindow : (FrameworkElement)app.RootVisual;
        }

        static void Print(FrameworkElement window)
        {
            Console.WriteLine("[" + window.GetType().Name + "]");
            foreach (KeyValuePair<string, object> named in window.Names)
            {
                if (named.Value is TextBox)
                    Console.WriteLine(named.Key + ": " + ((TextBox)named.Value).Text);
                else if (named.Value is TextBlock)
                    Console.WriteLine(named.Key + ": " + ((TextBlock)named.Value).Text);
                else if (named.Value is ComboBox)
                    Console.WriteLine(named.Key + ": " + string.Join(" ", ((ComboBox)named.Value).Items) + " (chosen: " + ((ComboBox)named.Value).SelectedIndex + ")");
            }
        }
    }
}
