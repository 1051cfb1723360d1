using System;

namespace Sirenix.OdinInspector
{
	/// <summary>
	/// Pairs a HelpType with text. Both are set only through the constructor.
	/// </summary>
	public class HelpItem
	{
		public HelpType type { get; private set; }
		public string content { get; private set; }

		public HelpItem(HelpType t, string c)
		{
			type = t;
			content = c;
		}
	}

	/// <summary>
	/// MethodName stays null when the parameterless constructor is used.
	/// </summary>
	public class HelpAttribute : Attribute
	{
		/// <summary>
		/// Gets the name of the help method.
		/// </summary>
		public string MethodName { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpAttribute"/> class.
		/// </summary>
		/// <param name="methodName">Name of the help method.</param>
		public HelpAttribute(string methodName)
		{
			this.MethodName = methodName;
		}

		public HelpAttribute()
		{
		}
	}
}
