using System;

namespace MyGoals.Entities
{
    /// <summary>
    /// Represents an accomplished goal in MyGoals.
    /// </summary>
    public class AccomplishedGoal
    {
        private int id;
        private DateTime date;
        private string name;
        private string details;

        /// <summary>
        /// Gets or sets the goal's line in the accomplished goals file.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the date the goal was accomplished.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Gets or sets the name of the goal.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the details of the goal.
        /// </summary>
        public string Details
        {
            get { return details; }
            set { details = value; }
        }
    }
}
