using System;
using System.Data;
using System.ServiceModel;
using LORVATRA.Configurator.ServiceContract;
using LORVATRA.Configurator.ServiceContract.OutputData;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl {
	/// <summary>
	/// Proxy object for making calls to the WCF configurator service using the predefined service contract.  You will need to edit
	/// the config file of your client to properly run this.  Only methods in the service contract are implemented here.
	/// </summary>	
	public class ClientBaseHostIntegrationService : ClientBase<IHostIntegrationService>, IHostIntegrationService {
		/// <summary/>
		public ClientBaseHostIntegrationService() {  }
		/// <summary/>
		public ClientBaseHostIntegrationService(string endpointConfigurationName) : base(endpointConfigurationName) {  }
		/// <summary/>
		public ClientBaseHostIntegrationService(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {  }
		/// <summary/>
		public ClientBaseHostIntegrationService(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {  }
		/// <summary/>
		public ClientBaseHostIntegrationService(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {  }

		public ConfigurationSummary Configure(InputParameters inputParameters) { return Channel.Configure(inputParameters); }
		public void BeginConfigure(InputParameters inputParameters) { Channel.BeginConfigure(inputParameters); }
		public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails) { return Channel.GetCompletedConfigurations(application, headerDetails); }
		public ConfigurationSummary Load(Application application, HeaderDetail headerDetail) { return Channel.Load(application, headerDetail); }
		public ConfigurationSummary[] LoadAll(Application application, String headerId) { return Channel.LoadAll(application, headerId); }
		public ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail) { return Channel.LoadFullConfiguration(application, headerDetail); }
		public FileContentDto GetContent(Application application, String url) { return Channel.GetContent(application, url); }
		public FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail) { return Channel.GetDynamicContent(application, headerDetail); }
		public ConfigurationSummary Copy(Application application, HeaderDetail source, HeaderDetail target, Boolean deleteSource, Boolean overwriteTarget) { return Channel.Copy(application, source, target, deleteSource, overwriteTarget); }
		public ConfigurationSummary[] CopyAll(Application application, String sourceHeaderId, String targetHeaderId, Boolean deleteSource, Boolean overwriteTarget) { return Channel.CopyAll(application, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget); }
		public void Delete(Application application, HeaderDetail headerDetail) { Channel.Delete(application, headerDetail); }
		public void DeleteAll(Application application, String headerId) { Channel.DeleteAll(application, headerId); }
		public String PrepareForInteractiveConfiguration(InputParameters inputParameters, String pageCaption, String redirectUrl) { return Channel.PrepareForInteractiveConfiguration(inputParameters, pageCaption, redirectUrl); }
		public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail) { return Channel.FinishInteractiveConfiguration(application, headerDetail); }
		public DataSet ExecuteExtension(Application application, String extensionName, String[] parameters) { return Channel.ExecuteExtension(application, extensionName, parameters); }
		public String Export(Application application, HeaderDetail headerDetail) { return Channel.Export(application, headerDetail); }
		public ConfigurationSummary Import(Application application, String sourceConfigurationXml, HeaderDetail targetHeaderDetail) { return Channel.Import(application, sourceConfigurationXml, targetHeaderDetail); }
		public String QueueConfiguration(InputParameters inputParameters, String queueConfigurationType) { return Channel.QueueConfiguration(inputParameters, queueConfigurationType); }
		public QueueStatus GetQueuedStatus(Application application, String requestId) { return Channel.GetQueuedStatus(application, requestId); }
		public InputParameters LoadInprogressInputParameters(Application application, HeaderDetail headerDetail) { return Channel.LoadInprogressInputParameters(application, headerDetail); }

	}
}
