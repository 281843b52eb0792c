/*
 * Marks static methods that native code calls back into; the type argument is ignored.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type) {
	}
}
