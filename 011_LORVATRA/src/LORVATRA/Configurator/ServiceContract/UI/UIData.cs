/*
 * Bundles UI state as a data contract: arrays of pages, messages, details and selection summary,
 * plus image URL, completion flag, option to focus, decimal ConfiguredPrice and culture name.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class UIData
    {
        [DataMember]
        public Page[] Pages;
        [DataMember]
        public Message[] Messages;
        [DataMember]
        public Detail[] Details;
        [DataMember]
        public Detail[] SelectionSummary;
        [DataMember]
        public string ImageUrl;
        [DataMember]
        public bool IsExecutionComplete;
        [DataMember]
        public string OptionToFocus;
        [DataMember]
        public decimal ConfiguredPrice;
        [DataMember]
        public string CultureName;
    }
}
