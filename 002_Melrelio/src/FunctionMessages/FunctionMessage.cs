/*
 * Holds one message's text, numeric code, priority, function type and enabled flag behind get/set
 * methods, and formats them for display in ToString. Both constructors start from empty text and
 * enabled; the three-argument one then applies the given code, flag and function.
 */
using Melrelio.AGLink;
using FunctionMessages;

namespace FunctionMessages
{
	internal partial class FunctionMessage
	{
		public string GetText() {
			// The field is typed object, but the shown code assigns only strings, so the cast
			// yields the stored string, or null after SetText(null).
			return (string)this.text;
		}

		public void SetText(string value) {
			this.text = value;
		}

		public int GetCode() {
			return this.code;
		}

		public void SetCode(int value) {
			// LPADytXabRp runs before the new code is stored, matching the order in the
			// three-argument constructor.
			this.LPADytXabRp();
			this.code = value;
		}

		public int GetPriority() {
			return this.priority;
		}

		public void SetPriority(int value) {
			this.priority = value;
		}

		public string GetFunctionName() {
			return this.function.ToString();
		}

		internal FunctionType GetFunction() {
			return this.function;
		}

		internal void SetFunction(FunctionType value) {
			this.function = value;
		}

		public bool GetIsEnabled() {
			return this.isEnabled;
		}

		public void SetIsEnabled(bool value) {
			this.isEnabled = value;
		}

		public FunctionMessage() {
			this.text = string.Empty;
			this.isEnabled = true;
		}

		public FunctionMessage(int code, FunctionType function, bool isEnabled) {
			this.text = string.Empty;
			this.isEnabled = true;
			this.LPADytXabRp();
			this.code = code;
			// Replaces the default true set above.
			this.isEnabled = isEnabled;
			this.function = function;
		}

		public override string ToString() {
			// With a function other than None and text "low", the result is the function's name
			// followed by ", low"; with None, only the text is returned.
			bool flag = this.function != FunctionType.None;
			string result;
			if (flag) {
				result = this.function.ToString() + ", " + this.text;
			}
			else {
				result = (string)this.text;
			}
			return result;
		}

		private FunctionType function;

		private object text;

		private int code;

		private int priority;

		private bool isEnabled;
	}
}
