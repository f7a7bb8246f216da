using System.Windows.Forms;

namespace MyGoals.Controls
{
    /// <summary>
    /// Custom textbox control that simulates calculator logic (shows
    /// a decimal number with a predetermined count of decimals only).
    /// </summary>
    public class NumberTextBox : TextBox
    {
        uint decimals = 0;
        string format = "N0";
        double number = 0;

        /// <summary>
        /// Cnstructor.
        /// </summary>
        public NumberTextBox()
        {
            Value = number;
        }

        /// <summary>
        /// Gets and sets the number of decimal digits the control
        /// will be showing.
        /// </summary>
        public uint Decimals
        {
            get { return decimals; }
            set 
            { 
                decimals = value;
                format = string.Format("N{0}", value);
                // Reassigning the value redraws the text with the new decimal count.
                Value = number;
            }
        }

        /// <summary>
        /// Gets and sets the value of the textbox on the screen.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                try
                {
                    number = double.Parse(value);
                }
                catch { number = 0; }
                finally 
                { 
                    // The text is always rewritten in the current format, so unparsable input
                    // shows as zero.
                    base.Text = number.ToString(format);
                    MoveCaretToEnd();
                }
            }
        }

        /// <summary>
        /// Gets and sets the double value of the control, regardless
        /// of the count of decimals.
        /// </summary>
        public double Value
        {
            get { return number; }
            set 
            { 
                number = value;
                Text = number.ToString();
            }
        }

        /// <summary>
        /// Handles pressing of a virtual or physical keyboard key.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marking every key handled stops the base box inserting it, so only digits and
            // backspace change the value and all other keys are ignored.
            e.Handled = true; // so we control what it looks like.
            if (e.KeyChar == 8) // backspace
            {
                BackSpace();
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9') // number
            {
                // MaxLength is measured against the formatted text, so the decimal point and group
                // separators count toward the limit.
                if (base.Text.Length < MaxLength)
                    AddDigit(e.KeyChar);
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Simulates calculator logic, in order to delete the last
        /// digit pressed by the user.
        /// </summary>
        private void BackSpace()
        {
            double lastDigit = double.Parse(
                base.Text[base.Text.Length - 1].ToString()
            );

            for (int i = 0; i < decimals + 1; i++)
            {
                lastDigit /= 10;
            }

            // Dividing by 10 shifts every digit one place right, and the dropped digit is then
            // subtracted. With 2 decimals, 12.34 becomes 1.234 - 0.004 = 1.23.
            number = (number / 10) - lastDigit;

            Value = number;
        }

        /// <summary>
        /// Simulated calculator adding of a digit to the current
        /// number on the screen.
        /// </summary>
        /// <param name="c">The number to add to the screen.</param>
        private void AddDigit(char c)
        {
            byte digit = 0;
            try
            {
                digit = byte.Parse(c.ToString());
                double d = digit;
                for (int i = 0; i < decimals; i++)
                {
                    d /= 10;
                }
                // Multiplying by 10 shifts digits left, and the new digit enters at the last
                // decimal place. With 2 decimals, 1.23 and key 4 give 12.3 + 0.04 = 12.34.
                number = (number * 10) + d;
                Value = number;
            }
            catch { }
        }

        /// <summary>
        /// Moves the carret to the last char in the textbox.
        /// </summary>
        private void MoveCaretToEnd()
        {
            this.Select(base.Text.Length, 0);
        }
    }
}
