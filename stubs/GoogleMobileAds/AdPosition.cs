// Stand-in for the mobile ads package's position type (not the package itself).
namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }
}
