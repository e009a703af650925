namespace alnolio
{
    /// <summary>
    /// What one engine event means for the main window: code, text, green button and padlock
    /// </summary>
    public class CallStatusResult
    {
        public int CodeStatus { get; set; }

        public string CallStatus { get; set; }

        public CryptoPhoneInterface.GreenButtonFunction GreenButton { get; set; }

        /// <summary>
        /// Insecure unless set
        /// </summary>
        public CryptoPhoneInterface.CallSecurityEnum CallSecure { get; set; }
    }
}
