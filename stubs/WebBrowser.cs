// Stand-in for the browser engine behind System.Windows.Forms.WebBrowser, which Mono has none
// of here: it shows the document's text without its tags, each <br/> as a line break, and then
// raises DocumentCompleted. In namespace MyGoals it is picked before the one of
// System.Windows.Forms.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyGoals
{
    public class WebBrowser : Label
    {
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public string DocumentText
        {
            set
            {
                string text = Regex.Replace(value, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                Text = Regex.Replace(text, "<[^>]*>", String.Empty);
                if (DocumentCompleted != null)
                    DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
            }
        }
    }
}
