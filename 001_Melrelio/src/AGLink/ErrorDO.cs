using System;


namespace Melrelio.AGLink
{
	/// <summary>
	/// Errocode -> Error message 
	/// </summary>
	internal class ErrorDO
	{
		private string _ErrorMessage = string.Empty;
		private FunctionType _Function;
		private int _ErrorNumber;
		private int _SErrorNumber;
		/// <summary>
		/// Starts true, so a default-constructed instance reports success.
		/// </summary>
		private bool _FunctionSucceeded = true;

		public ErrorDO() { }
		
		/// <param name="errornumber"> The return value of the command</param>
		/// <param name="function"> The name of command</param>
		/// <param name="functionsuccceeded"> command execution success or not</param>
		public ErrorDO(int errornumber, FunctionType function, bool functionsuccceeded)
		{
			_ErrorNumber = errornumber;
			_Function = function;
			_FunctionSucceeded = functionsuccceeded;
			SetErrorMessage();
		}

		/// <summary>
		/// Obtain the error message according to the return value if the 
		/// return value is less than 0
		/// </summary>
		private void SetErrorMessage()
		{
			// Zero and positive return values keep the current message unchanged, so a message set
			// for an earlier negative code stays.
			if (_ErrorNumber < 0)
			{
				AGL4.GetErrorMsg(_ErrorNumber, out _ErrorMessage);
				if (_ErrorMessage.Length == 0)
				{
					// Fallback when no text is returned: the code as at least four uppercase hex
					// digits; a negative int prints as all eight two's-complement digits, e.g. -1
					// gives FFFFFFFF.
					_ErrorMessage = string.Format("{0:x4}", _ErrorNumber).ToUpper();
				}
			}

		}


		/// <summary>
		/// Error Message
		/// </summary>
		public string ErrorMessage
		{
			get { return _ErrorMessage; }
			set { _ErrorMessage = value; }
		}

		/// <summary>
		/// return value
		/// </summary>
		public int ErrorNumber
		{
			get { return _ErrorNumber; }
			set
			{
				_ErrorNumber = value;
				// Setting the number refreshes the message only for negative values.
				SetErrorMessage();
			}
		}


		public int SErrorNumber
		{
			get { return _SErrorNumber; }
			set { _SErrorNumber = value; }
		}

		/// <summary>
		/// The name of command
		/// </summary>
		public string Function
		{
			get { return _Function.ToString(); }
		}

		internal FunctionType Functiontype
		{
			get { return _Function; }
			set { _Function = value; }
		}

		/// <summary>
		///  Command is successfully performed
		/// </summary>
		public bool FunctionSucceeded
		{
			get { return _FunctionSucceeded; }
			set { _FunctionSucceeded = value; }
		}

		/// <summary>
		/// Override to series information.
		/// </summary>
		/// <returns>Obtain the error message according to the return value</returns>
		public override string ToString()
		{
			// Unknown commands show the message alone; otherwise the command name comes first,
			// e.g. "Name, message".
			if (_Function != FunctionType.Unknown)
			{
				return string.Concat(_Function, ", ", _ErrorMessage);
			}
			else
			{
				return _ErrorMessage;
			}
		}
	}

}
