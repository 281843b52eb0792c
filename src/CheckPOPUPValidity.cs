/*
 * Sits on the main camera as shared popup state that TextPopUp reads and writes, and supplies a
 * helper that turns an enum value into its Description text.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.ComponentModel;
using UnityEngine.UI;

public class CheckPOPUPValidity : MonoBehaviour
{

	public string actionName;
	public Text guiText;
	public string Tagname;
	public bool IsAnimate;

	void Start ()
	{
		// Start overwrites any inspector value; "popup1" differs from "popup", so TextPopUp
		// accepts taps.
		actionName = "popup1";
		IsAnimate = true;
	}

	void Update ()
	{
	}

	public static string GetEnumDescription (System.Enum value)
	{
		// Finds the member's field by name and returns the member name when no Description is set.
		FieldInfo fi = value.GetType ().GetField (value.ToString ());
		DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes (typeof(DescriptionAttribute),false);
		if (attributes != null && attributes.Length > 0)
			return attributes [0].Description;
		else
			return value.ToString ();
	}
}
