namespace alnolio
{
    /// <summary>
    /// Class that stores caller ID info
    /// </summary>
    public class CalledInformation
    {
        /// <summary>
        /// Both values stay null until they are set, and the properties store whatever they are
        /// given.
        /// </summary>
        private string calledNumber;
        private string calledName;

        /// <summary>
        /// Current caller name
        /// </summary>
        public string CalledName
        {
            get { return calledName; }
            set { calledName = value; }
        }

        /// <summary>
        /// Current caller number
        /// </summary>
        public string CalledNumber
        {
            get { return calledNumber; }
            set { calledNumber = value; }
        }
    
    }
}
