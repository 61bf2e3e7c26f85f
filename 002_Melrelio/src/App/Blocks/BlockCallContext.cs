namespace App.Blocks
{
	/// <summary>
	/// Mutable holder for one block call. Nothing here enforces a rule between currentState and
	/// nextState.
	/// </summary>
	internal class BlockCallContext
	{
		private C3qo5TICK6wAKbnH3cCU.ErrorDetails parentBlock;

		private PtAjRjICZJFkpVW8yWyo.ConnectionInformation source;

		private Melrelio.AGLink.FunctionType functionType;

		private Melrelio.AGLink.State currentState;

		private Melrelio.AGLink.State nextState;

		private bool isActive;

		public C3qo5TICK6wAKbnH3cCU.ErrorDetails ParentBlock()
		{
			return parentBlock;
		}

		public void SetParentBlock(C3qo5TICK6wAKbnH3cCU.ErrorDetails value)
		{
			parentBlock = value;
		}

		public PtAjRjICZJFkpVW8yWyo.ConnectionInformation Source()
		{
			return source;
		}

		public void SetSource(PtAjRjICZJFkpVW8yWyo.ConnectionInformation value)
		{
			source = value;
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

		public bool IsActive()
		{
			return isActive;
		}

		public void SetActive(bool value)
		{
			isActive = value;
		}

		/// <summary>
		/// functionType is not set here and keeps its default, and isActive starts false.
		/// currentState and nextState share a type, so swapping those two arguments still compiles.
		/// </summary>
		public BlockCallContext(PtAjRjICZJFkpVW8yWyo.ConnectionInformation source, C3qo5TICK6wAKbnH3cCU.ErrorDetails parentBlock, Melrelio.AGLink.State currentState, Melrelio.AGLink.State nextState)
		{
			this.source = source;
			this.parentBlock = parentBlock;
			this.currentState = currentState;
			this.nextState = nextState;
		}
	}
}
