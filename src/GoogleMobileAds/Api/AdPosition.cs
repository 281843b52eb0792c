/*
 * Lists the two screen positions, top or bottom, where a banner view is placed.
 */
namespace GoogleMobileAds.Api
{
  public enum AdPosition
  {
    Top,
    Bottom,
  }
}
