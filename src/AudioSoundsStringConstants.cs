/*
 * Holds one string per play object, under the same Itm_ names as ItemStringConstants, each a path
 * under TextSound/ for that object's sound.
 */
using UnityEngine;

public partial class Literals
{
	public static class AudioSoundsStringConstants
	{

		/// <summary>
		/// These paths are spelled on their own and do not match the display names letter for
		/// letter (Airoplane against Airplane), so neither can be built from the other.
		/// </summary>
		public const string Itm_Airplane = "TextSound/Airoplane";
		public const string Itm_Basketball = "TextSound/Basket ball";
		public const string Itm_Beachball = "TextSound/Beach Ball";
		public const string Itm_Bench = "TextSound/Bench";
		public const string Itm_Bicycle = "TextSound/Bicycle";
		public const string Itm_Duck = "TextSound/Duck";
		public const string Itm_Football = "TextSound/Football";
		public const string Itm_Airbaloon = "TextSound/AirBalloon";
		public const string Itm_IcecreamCart = "TextSound/Icecream Kart";
		public const string Itm_Kite = "TextSound/Kite";
		public const string Itm_StreetLight = "TextSound/Street Light";
		public const string Itm_Teddybear = "TextSound/Teddy Bear";
		public const string Itm_Slide = "TextSound/Slide";
		}
}
