/*
 * Shows a full-screen, swipeable slideshow of the images attached to active goals, and lets the
 * user replace the image of the goal on screen. On load the goals that have an image path are
 * fetched, sorted and the first image is decoded into _currentImage. Swipes and arrow keys move
 * _itemIndex, and each move swaps the decoded bitmap and repaints it. A tap shows the goal's name
 * and details. Changing an image copies a scaled-down file into the vision board folder, saves the
 * goal with that path, then deletes the old file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGoals.Entities;
using System.Drawing;
using System.IO;

namespace MyGoals
{
    public class FormVisionBoard : Form
    {
        /// <summary>
        /// Goals with an image path, ordered by goal type and then by line index; _itemIndex points
        /// into this list.
        /// </summary>
        private List<Goal> _goals;

        /// <summary>
        /// Owned by the form: each replacement goes through DisposeCurrentImage first, so only one
        /// decoded bitmap is alive at a time.
        /// </summary>
        private Image _currentImage;

        /// <summary>
        /// X position where the stylus went down, compared on release to tell a swipe from a tap.
        /// </summary>
        private int _xStart;

        private MainMenu mainMenu;
        private MenuItem miBack;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private MenuItem miChange;
        private OpenFileDialog _openFileDialog;

        private int _itemIndex = 0;

        private System.ComponentModel.IContainer components = null;

        public FormVisionBoard()
        {
            InitializeComponent();
        }

        private void FormVisionBoard_Load(object sender, EventArgs e)
        {
            // disable input panel
            inputPanel.Enabled = false;
            //fill items first
            BindVisionBoardItems();
            // don't allow image change if no goal (with image) exists
            if (_goals.Count == 0)
            {
                // With no goals, miChange_Click would index an empty list, so the menu item stays
                // disabled.
                miChange.Enabled = false;
            }
        }

        private void miBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormVisionBoard_MouseDown(object sender, MouseEventArgs e)
        {
            _xStart = e.X;
        }

        private void FormVisionBoard_MouseUp(object sender, MouseEventArgs e)
        {
            // A move of more than 10 pixels counts as a swipe. For example, down at 150 and up at
            // 120 gives 150 > 130, so dragging left goes forward; up at 145 falls in neither
            // branch and shows the details.
            if (_xStart > e.X + 10)
            {
                NextItem();
            }
            else if (_xStart + 10 < e.X)
            {
                PreviousItem();
            }
            else
            {
                ShowItemDetailsPopup();
            }
        }

        private void FormVisionBoard_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                NextItem();
            }
            else if (e.KeyCode == Keys.Left)
            {
                PreviousItem();
            }
            // Marked handled for every key, not only the arrows.
            e.Handled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing happens on an off-screen bitmap that is copied in one call, and
            // OnPaintBackground does nothing, so the screen never shows a cleared frame.
            Bitmap b = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
            Graphics g = Graphics.FromImage(b);

            // fill background manually (to avoid flickering)
            Brush bgBrush = new SolidBrush(Color.Black);
            g.FillRectangle(bgBrush, ClientRectangle);

            // write current image
            if (_currentImage != null)
            {
                Rectangle r = new Rectangle(0, 0, _currentImage.Width, _currentImage.Height);

                // The image is only ever shrunk and then centered. A 480x320 image in a 240x268
                // client gets min(0.5, 0.8375) = 0.5, so it is drawn at 240x160 at x=0, y=54.
                double resizeFactor = ComputeScaleFactor();
                int w = (int)Math.Ceiling(_currentImage.Width * resizeFactor);
                int h = (int)Math.Ceiling(_currentImage.Height * resizeFactor);
                int x = (ClientRectangle.Width - w) / 2;
                int y = (ClientRectangle.Height - h) / 2;
                Rectangle r2 = new Rectangle(x, y, w, h);

                g.DrawImage(_currentImage, r2, r, GraphicsUnit.Pixel);
            }

            // actual painting
            e.Graphics.DrawImage(b, 0, 0);
            g.Dispose();
            bgBrush.Dispose();
            b.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private void miChange_Click(object sender, EventArgs e)
        {
            if (_openFileDialog.ShowDialog() != DialogResult.OK) return;

            // show wait cursor
            Cursor.Current = Cursors.WaitCursor;
            // Lets the wait cursor appear before the slow resize and copy.
            Application.DoEvents();

            // selected goal
            Goal selGoal = _goals[_itemIndex];
            string fileName = _openFileDialog.FileName;
            if (File.Exists(fileName))
            {
                // The copy is scaled so that its longer side is at most the longer side of the
                // screen, and it is written as a new BMP under a fresh GUID name. Null means the
                // copy failed.
                string newImgPath = MyGoalsLogic.ResizeAndCopyImageToVisionBoard(fileName, Screen.PrimaryScreen.Bounds);
                if (newImgPath != null)
                {
                    string oldImgPath = selGoal.ImagePath;

                    // update goal in file
                    try
                    {
                        MyGoalsLogic.UpdateGoal(selGoal, selGoal.GoalType, selGoal.Name, selGoal.Details, newImgPath);
                      
                        // and load new image
                        DisposeCurrentImage();
                        // delete old image
                        if (File.Exists(oldImgPath))
                        {
                            // The old image is deleted only after the new copy is saved to the
                            // goal and the displayed bitmap has let go of the file, so a failed
                            // copy or update keeps the goal's current image.
                            try
                            {
                                File.Delete(oldImgPath);
                            }
                            catch
                            {
                                MessageBox.Show("Unable to delete old image!", "Error");
                            }
                        }
                        // UpdateGoal has already set ImagePath to newImgPath, so this decodes the
                        // new copy.
                        _currentImage = new Bitmap(selGoal.ImagePath);
                        // redraw
                        Invalidate();
                    }
                    catch
                    {
                        // Also reached when UpdateGoal rejects an empty name; the new copy stays
                        // on disk.
                        MessageBox.Show("Unable to update goal!", "Error");
                    }
                }
                else
                {
                    MessageBox.Show("Unable to resize & copy new image to vision board!", "Error");
                }
            }

            // restore default cursor
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        private void BindVisionBoardItems()
        {
            // set current items (ie goals with image path) and sort it by goal type (& id)
            _goals = MyGoalsLogic.GetActiveGoals(Goal.Type.AllWithImage);
            _goals.Sort(delegate(Goal g1, Goal g2)
            {
                // Id is the goal's line index in the goals file, so goals of the same type keep
                // their file order.
                if (g1.GoalType == g2.GoalType) return g1.Id.CompareTo(g2.Id);
                else return g1.GoalType.CompareTo(g2.GoalType);
            });
            // then show first item
            ShowItem(0);
        }

        private void ShowItem(int index)
        {
            if (index >= 0 && index < _goals.Count)
            {
                // The old bitmap is released even when the goal's file is missing, which leaves a
                // black screen for that goal.
                DisposeCurrentImage();
                if (File.Exists(_goals[_itemIndex].ImagePath))
                {
                    // The image is loaded from _goals[_itemIndex].
                    _currentImage = new Bitmap(_goals[_itemIndex].ImagePath);
                }

                Invalidate();
            }
            else
            {
                DisposeCurrentImage();
            }
        }

        private void NextItem()
        {
            // Navigation stops at either end instead of wrapping around.
            if (_itemIndex < _goals.Count - 1)
            {
                _itemIndex++;
                ShowItem(_itemIndex);
            }
        }

        private void PreviousItem()
        {
            if (_itemIndex > 0)
            {
                _itemIndex--;
                ShowItem(_itemIndex);
            }
        }

        private void ShowItemDetailsPopup()
        {
            if (_itemIndex >= 0 && _itemIndex < _goals.Count)
            {
                string messageText = String.Format("{0}\n\n{1}", _goals[_itemIndex].Name.ToUpper(), _goals[_itemIndex].Details);
                // Trimming drops the blank lines when there are no details. For example, name
                // "run" with null details gives "RUN\n\n", which is shown as "RUN".
                MessageBox.Show(messageText.TrimEnd('\n'), "Details");
            }
        }

        private void DisposeCurrentImage()
        {
            if (_currentImage != null)
            {
                _currentImage.Dispose();
                _currentImage = null;
            }
        }

        private double ComputeScaleFactor()
        {
            double scaleFactorW = 1.0;
            double scaleFactorH = 1.0;
            if (_currentImage != null)
            {
                // scale width
                int clientWidth = ClientRectangle.Width;
                // Each factor stays 1.0 unless that dimension overflows the client area. Taking
                // the smaller factor makes the whole image fit while keeping its aspect ratio.
                if (_currentImage.Width > clientWidth) scaleFactorW = ((double)clientWidth / _currentImage.Width);
                // scale height
                int clientHeight = ClientRectangle.Height;
                if (_currentImage.Height > clientHeight) scaleFactorH = ((double)clientHeight / _currentImage.Height);
            }
            // return lesser of the two
            return Math.Min(scaleFactorW, scaleFactorH);
        }

        protected override void Dispose(bool disposing)
        {
            // The decoded bitmap is not in components, so it is released here.
            if (disposing) DisposeCurrentImage();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a Back/Change menu and an image-file dialog, and wires the load, mouse and key
        /// handlers. The input panel is turned off later, in the load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.miBack = new MenuItem();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.miChange = new MenuItem();
            this._openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.miBack);
            this.mainMenu.MenuItems.Add(this.miChange);
            // 
            // miBack
            // 
            this.miBack.Text = "Back";
            this.miBack.Click += new EventHandler(this.miBack_Click);
            // 
            // miChange
            // 
            this.miChange.Text = "Change";
            this.miChange.Click += new EventHandler(this.miChange_Click);
            // 
            // _openFileDialog
            // 
            this._openFileDialog.Filter = "JPEG files|*.JPG|GIF files|*.gif|PNG files|*.png|BMP files|*.bmp|All files|*.*";
            // 
            // FormVisionBoard
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.ControlBox = false;
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormVisionBoard";
            this.Text = "MyGoals";
            this.Load += new EventHandler(this.FormVisionBoard_Load);
            this.MouseUp += new MouseEventHandler(this.FormVisionBoard_MouseUp);
            this.MouseDown += new MouseEventHandler(this.FormVisionBoard_MouseDown);
            this.KeyUp += new KeyEventHandler(this.FormVisionBoard_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
