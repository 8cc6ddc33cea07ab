#pragma warning disable 1591

namespace ZENLARIX.Mobile {
	
	
	/// <summary>
	/// Fake resource class to satisfy build system and project settings.
	/// Real resource class is generated from app project in Microsoft.Android.Resource.Designer.
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant {
	}
}
#pragma warning restore 1591
