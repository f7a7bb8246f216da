using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MyGoals.Entities;

namespace MyGoals
{
    public partial class FormPopup : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenu = new MainMenu();
            miDismiss = new MenuItem();
            miShow = new MenuItem();
            webBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            mainMenu.MenuItems.Add(miDismiss);
            mainMenu.MenuItems.Add(miShow);
            // 
            // miDismiss
            // 
            miDismiss.Text = "Dismiss";
            miDismiss.Click += new EventHandler(miDismiss_Click);
            // 
            // miShow
            // 
            miShow.Text = "Show";
            miShow.Click += miShow_Click;
            // 
            // webBrowser
            // 
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new System.Drawing.Point(0, 0);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new System.Drawing.Size(240, 268);
            webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            // 
            // FormPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(webBrowser);
            Menu = mainMenu;
            MinimizeBox = false;
            Name = "FormPopup";
            Text = "MyGoals";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu;
        private MenuItem miDismiss;
        private MenuItem miShow;
        private WebBrowser webBrowser;
        #endregion
    }
    public partial class FormPopup
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormPopup()
        {
            InitializeComponent();

            this.Visible = false; // start it hidden.
        }

        /// <summary>
        /// Handles the dismiss event.
        /// </summary>
        private void miDismiss_Click(object sender, EventArgs e)
        {
            this.Visible = false; // just hide the popup form.
        }

        /// <summary>
        /// Handles the show event.
        /// </summary>
        private void miShow_Click(object sender, EventArgs e)
        {
            FormUtils.MainForm.Show(); // just call the main form to appear.
            this.Hide();
            Application.DoEvents();
        }

        /// <summary>
        /// Updates the state of the form and then shows the popup for a limited period of time.
        /// </summary>
        /// <param name="quote">Tha quote to be shown. If set to null, no quote is shown.</param>
        /// <param name="goals">The list of goals to be shown. If set to null or empty, no goal is shown.</param>
        public void UpdateAndShow(Quote quote, List<Goal> goals)
        {
            StringBuilder sb = new StringBuilder("<html><body>");

            if (quote != null)
                sb.Append(string.Format("<i>{0}</i><br/>(<b>{1}</b>)<br/><br/>", WebUtility.HtmlEncode(quote.Text), WebUtility.HtmlEncode(quote.Author)));

            if (goals != null && goals.Count > 0)
            {
                sb.Append("<b>Short Range Goals:</b><br/>");
                for (int i = 0; i < goals.Count; i++)
                    sb.Append(string.Format("{0}. {1}<br/>", i + 1, WebUtility.HtmlEncode(goals[i].Name)));
            }

            sb.Append("</body></html>");

            webBrowser.DocumentText = sb.ToString();
        }

        /// <summary>
        /// Handles the DocumentCompleted event of the WebBrowser
        /// control. So in fact where we can make the form visible.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.Visible = true; // document completed, we can make the form visible.
            Sound s = new Sound(MyGoalsFileSystem.popupSoundFilePath);
            if (s != null)
            {
                s.Play();// and play the popup sound.
            }
        }
    }
}
