/*
 * Bundles connection information, error details, a function type, current and next states, and a
 * connection-error-event flag into one mutable object. Every value is read and written through
 * paired getter and setter methods rather than properties, and no setter validates its input.
 */
namespace App.Blocks
{
	internal class BlockCallContext
	{
		private C3qo5TICK6wAKbnH3cCU.ErrorDetails _Errordetails;

		private PtAjRjICZJFkpVW8yWyo.ConnectionInformation _Connectioninformation;

		private Melrelio.AGLink.FunctionType functionType;

		private Melrelio.AGLink.State currentState;

		private Melrelio.AGLink.State nextState;

		private bool _FireConnectionErrorEvent;

		public C3qo5TICK6wAKbnH3cCU.ErrorDetails Errordetails()
		{
			return _Errordetails;
		}

		public void SetErrordetails(C3qo5TICK6wAKbnH3cCU.ErrorDetails value)
		{
			_Errordetails = value;
		}

		public PtAjRjICZJFkpVW8yWyo.ConnectionInformation Connectioninformation()
		{
			return _Connectioninformation;
		}

		public void SetConnectioninformation(PtAjRjICZJFkpVW8yWyo.ConnectionInformation value)
		{
			_Connectioninformation = value;
		}

		public Melrelio.AGLink.FunctionType FunctionType()
		{
			return functionType;
		}

		public void SetFunctionType(Melrelio.AGLink.FunctionType value)
		{
			functionType = value;
		}

		public Melrelio.AGLink.State CurrentState()
		{
			return currentState;
		}

		public void SetCurrentState(Melrelio.AGLink.State value)
		{
			currentState = value;
		}

		public Melrelio.AGLink.State NextState()
		{
			return nextState;
		}

		public void SetNextState(Melrelio.AGLink.State value)
		{
			nextState = value;
		}

		/// <summary>
		/// This only reports the flag. Nothing in this class acts on it, so whoever reads the
		/// context decides whether the event fires.
		/// </summary>
		public bool FireConnectionErrorEvent()
		{
			return _FireConnectionErrorEvent;
		}

		public void SetFireConnectionErrorEvent(bool value)
		{
			_FireConnectionErrorEvent = value;
		}

		/// <summary>
		/// functionType is not set here and keeps its default, and _FireConnectionErrorEvent starts false.
		/// currentState and nextState share a type, so swapping those two arguments still compiles.
		/// </summary>
		public BlockCallContext(PtAjRjICZJFkpVW8yWyo.ConnectionInformation conninfo, C3qo5TICK6wAKbnH3cCU.ErrorDetails errordetails, Melrelio.AGLink.State currentState, Melrelio.AGLink.State nextState)
		{
			// No validation happens here. Whatever is passed becomes the starting state, and the
			// setters may later replace any of it.
			this._Connectioninformation = conninfo;
			this._Errordetails = errordetails;
			this.currentState = currentState;
			this.nextState = nextState;
		}
	}
}
