namespace ZENLARIX.Mobile;

public partial class Main :
	Microsoft.AspNetCore.Components.ComponentBase
{
}
