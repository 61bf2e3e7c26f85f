/*
 * Holds mutable session status: a nullable last result and last progress, plus timeout, retry and
 * poll counts. Each value is read and written through getter and setter pairs with no validation.
 */
namespace App.Sessions
{
    internal class PlcSessionState
    {
        /// <summary>
        /// This field and lastStatus start null and become null again if set to null, so callers
        /// must check HasValue before reading.
        /// </summary>
        private System.Nullable<Melrelio.AGLink.AGL4.RESULT40> lastResult;
        private System.Nullable<Melrelio.AGLink.AGL4.PROGRESS> lastStatus;
        /// <summary>
        /// timeout, retryCount and pollCount start at 0, and their setters accept any int,
        /// including negatives.
        /// </summary>
        private int timeout;
        private int retryCount;
        private int pollCount;

        public System.Nullable<Melrelio.AGLink.AGL4.RESULT40> LastResult()
        {
            return lastResult;
        }
        public void SetLastResult(System.Nullable<Melrelio.AGLink.AGL4.RESULT40> value)
        {
            lastResult = value;
        }
        public System.Nullable<Melrelio.AGLink.AGL4.PROGRESS> LastStatus()
        {
            return lastStatus;
        }
        public void SetLastStatus(System.Nullable<Melrelio.AGLink.AGL4.PROGRESS> value)
        {
            lastStatus = value;
        }
        public int Timeout()
        {
            return timeout;
        }
        public void SetTimeout(int value)
        {
            timeout = value;
        }
        public int RetryCount()
        {
            return retryCount;
        }
        public void SetRetryCount(int value)
        {
            retryCount = value;
        }
        public int PollCount()
        {
            return pollCount;
        }
        public void SetPollCount(int value)
        {
            pollCount = value;
        }
    }
}
