/*
 * Data contract for one screen within a Page, with visibility, caption, description and separator
 * flags, three link strings and the ScreenOptions array.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Screen
	{
		[DataMember(IsRequired = true)]
		public bool IsVisible;
		[DataMember(IsRequired = true)]
		public bool ShowCaption;
		[DataMember(IsRequired = true)]
		public string Caption;
		[DataMember(IsRequired = true)]
		public bool ShowDescription;
		[DataMember(IsRequired = true)]
		public string Description;
		[DataMember(IsRequired = true)]
		public bool ShowSeparator;
		[DataMember(IsRequired = true)]
		public string ApplicationLink;
		[DataMember(IsRequired = true)]
		public string InformationLink;
		[DataMember(IsRequired = true)]
		public string ImageLink;
		/// <summary>
		/// Options are the next level down in the tree: UIData, then Page, then Screen, then
		/// ScreenOption, then ScreenOptionValue.
		/// </summary>
		[DataMember(IsRequired = true)]
		public ScreenOption[] ScreenOptions;
	}
}
