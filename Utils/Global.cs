using System.Windows.Forms;

namespace Utils
{
    /// <summary>
    /// Application-wide state: the main window and the application log.
    /// </summary>
    public class Global
    {
        public delegate void LogEvent(object sender, string Message);

        public event LogEvent OnLogEvent;

        private static readonly Global _instance = new Global();

        public static Global Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The main window, set by the start. Child windows use it as their MDI parent.
        /// </summary>
        public Form MDIParent { get; set; }

        public void AddLog(string Message)
        {
            LogEvent ev = OnLogEvent;
            if (ev != null)
                ev(this, Message);
        }
    }
}
