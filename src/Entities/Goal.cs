namespace MyGoals.Entities
{
    /// <summary>
    /// Represents a goal in MyGoals.
    /// </summary>
    public class Goal
    {
        /// <summary>
        /// The goal types, in the order the vision board shows them; All and AllWithImage
        /// are filters for MyGoalsLogic.GetActiveGoals.
        /// </summary>
        public enum Type { ShortRange, MidRange, LongRange, All, AllWithImage }

        private int id;
        private Type goalType;
        private string name;
        private string details;
        private string imagePath;

        /// <summary>
        /// Gets or sets the goal's line in the goals file.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the type of the goal.
        /// </summary>
        public Type GoalType
        {
            get { return goalType; }
            set { goalType = value; }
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

        /// <summary>
        /// Gets or sets the path of the goal's vision board image.
        /// </summary>
        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
    }
}
