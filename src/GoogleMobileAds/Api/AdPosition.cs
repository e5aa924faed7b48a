namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition enum for functions that need to know where on the screen to place a banner.
    /// </summary>
    public enum AdPosition
    {
		/// <summary>
		/// Top is 0 and the default, and the order sets the numbers.
		/// </summary>
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
    }
}
