/*
 * Holds one function request: a function type, a number, a payload and a length, each stored as
 * given by the constructor with no checks.
 */
namespace PlcFunctions
{
    internal class FunctionCall
    {
        private Melrelio.AGLink.FunctionType functionType;

        private int number;

        /// <summary>
        /// Typed as object, so any value, including null, is accepted.
        /// </summary>
        private object payload;

        private int length;

        public Melrelio.AGLink.FunctionType FunctionType
        {
            get { return functionType; }
        }

        public int Number
        {
            get { return number; }
        }

        public object Payload
        {
            get { return payload; }
        }

        public int Length
        {
            get { return length; }
            // Length alone stays writable, so it can be set after construction.
            set { length = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FunctionCall(Melrelio.AGLink.FunctionType functionType, int number, object payload, int length)
        {
            this.functionType = functionType;
            this.number = number;
            this.payload = payload;
            this.length = length;
        }
    }
}
