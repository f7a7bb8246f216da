using System.Media;

namespace MyGoals
{
    /// <summary>
    /// Plays a WAV file.
    /// </summary>
    public class Sound
    {
        private string filePath;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filePath">The path of the WAV file to play.</param>
        public Sound(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// Plays the file without waiting for it to end.
        /// </summary>
        public void Play()
        {
            new SoundPlayer(filePath).Play();
        }
    }
}
