/*
 * Data contract for a captioned page with a visibility flag; it holds Screens, each of which holds
 * ScreenOptions.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Page 
	{
		[DataMember(IsRequired = true)]
		public string Caption;
		[DataMember(IsRequired = true)]
		public bool IsVisible;
		[DataMember(IsRequired = true)]
		public Screen[] Screens;
	}
}
