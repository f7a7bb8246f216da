namespace MyGoals.Entities
{
    /// <summary>
    /// Represents a quote in MyGoals.
    /// </summary>
    public class Quote
    {
        /// <summary>
        /// Both fields stay null until set, since the parameterless constructor leaves them
        /// unassigned.
        /// </summary>
        private string author;
        private string text;

        /// <summary>
        /// Gets or sets the author of the quote.
        /// </summary>
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        /// <summary>
        /// Gets or sets the text of the quote.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="author">A string containing the author of the quote.</param>
        /// <param name="text">A string containing the text of the quote.</param>
        public Quote(string author, string text)
        {
            // Values are stored as given, with no null or empty check.
            Author = author;
            Text = text;
        }

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Quote()
        {
        }
    }
}
