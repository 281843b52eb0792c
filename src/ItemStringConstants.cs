/*
 * Defines the display name of each play object; AHEnums.ObjectName attaches these as Description
 * attributes, which is why they must stay compile-time constants.
 */
using UnityEngine;

public partial class Literals
{
	public static class ItemStringConstants
	{
		/// <summary>
		/// Changing one alters the text GetEnumDescription returns for the matching enum member.
		/// </summary>
		public const string Itm_Airplane = "Airplane";
		public const string Itm_Basketball = "Basket ball";
		public const string Itm_Beachball = "Beach ball";
		public const string Itm_Bench = "Bench";
		public const string Itm_Bicycle = "Bicycle";
		public const string Itm_Duck = "Duck";
		public const string Itm_Football = "Football";
		public const string Itm_Airbaloon = "Airbaloon";
		public const string Itm_IcecreamCart = "Icecream Cart";
		public const string Itm_Kite = "Kite";
		public const string Itm_StreetLight = "Street Light";
		public const string Itm_Teddybear = "Teddy Bear";
		public const string Itm_Slide = "Slide";
	}
}
