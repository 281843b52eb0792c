/*
 * Groups the game's enums in one class: internet availability, ad visibility, upgrade purchase
 * outcomes and the named play objects. ObjectName ties each object to a display name through a
 * Description attribute, which CheckPOPUPValidity.GetEnumDescription reads back by reflection.
 */
using UnityEngine;
using System.ComponentModel;
/// <summary>
/// Ah enums class.
/// </summary>
public class AHEnums {

	public enum InternetAvailabilityState
	{
		Available,
		NotReachable
	}

	public enum ShowGAds
	{
		AdVisible,
		AdInvisible
	}

	public enum UpgradeMode{None,Purchased,Restored,Dismiss,FailedOrCancelled}

	/// <summary>
	/// Each Description comes from Literals.ItemStringConstants, so IcecreamCart reads back as
	/// "Icecream Cart"; a member without the attribute would fall back to its own name.
	/// </summary>
	public enum ObjectName{
		[Description(Literals.ItemStringConstants.Itm_Airplane)]
		Airplane,
		[Description(Literals.ItemStringConstants.Itm_Basketball)]
		Basketball,
		[Description(Literals.ItemStringConstants.Itm_Beachball)]
		Beachball,
		[Description(Literals.ItemStringConstants.Itm_Bench)]
		Bench,
		[Description(Literals.ItemStringConstants.Itm_Bicycle)]
		Bicycle,
		[Description(Literals.ItemStringConstants.Itm_Duck)]
		Duck,
		[Description(Literals.ItemStringConstants.Itm_Football)]
		Football,
		[Description(Literals.ItemStringConstants.Itm_Airbaloon)]
		Airbaloon,
		[Description(Literals.ItemStringConstants.Itm_IcecreamCart)]
		IcecreamCart,
		[Description(Literals.ItemStringConstants.Itm_Kite)]
		Kite,
		[Description(Literals.ItemStringConstants.Itm_StreetLight)]
		StreetLight,
		[Description(Literals.ItemStringConstants.Itm_Teddybear)]
		TeddyBear,
		[Description(Literals.ItemStringConstants.Itm_Slide)]
		Slide
	}
}
