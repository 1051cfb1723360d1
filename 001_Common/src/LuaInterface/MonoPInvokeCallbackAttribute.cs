using System;
using UnityEngine;

namespace LuaInterface
{
	/// <summary>
	/// The constructor sets the function managed by the delegate to be used as an unmanaged function pointer.
	/// This attribute can only be used on functions that are being passed to unmanaged code via a delegate.
	/// </summary>
	/// See http://answers.unity3d.com/questions/847156/any-pros-and-cons-for-mono-pinvokecallback-c.html
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : System.Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MonoPInvokeCallbackAttribute"/> class.
		/// </summary>
		/// <param name="type">Type.</param>
		public MonoPInvokeCallbackAttribute(Type type) { }
	}
}
