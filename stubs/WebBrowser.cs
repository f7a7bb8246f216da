// Stand-in for the browser engine behind System.Windows.Forms.WebBrowser, which Mono has none
// of here: it shows the document's text without its tags, each <br/> as a line break and each
// character reference as its character, and then raises DocumentCompleted. In namespace MyGoals
// it is picked before the one of System.Windows.Forms.
using System;
using System.Net;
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
                UseMnemonic = false; // an ampersand is text, not an access key.
                string text = Regex.Replace(value, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", String.Empty));
                if (DocumentCompleted != null)
                    DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
            }
        }
    }
}
