namespace GoogleMobileAds.Api
{
  /// @brief Gender of the person
  /// Used for demographic targeting.
  public enum Gender
  {
    /// <summary>
    /// Unknown is the default value of this enum.
    /// </summary>
    Unknown,
    Male,
    Female
  }
}
