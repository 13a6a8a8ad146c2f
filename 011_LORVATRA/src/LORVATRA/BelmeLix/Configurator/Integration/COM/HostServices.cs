using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.Impl;
using LORVATRA.BelmeLix.Configurator.Integration.Win;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    /// <summary>
    /// COM entry point that checks initialization, maps COM inputs to the Win implementation and
    /// maps results back to COM types.
    /// </summary>
    [Guid("D69D2531-C33A-4b8f-9F35-4616AADBA8BC")]
    [ProgId("LORVATRAHostServices.HostIntegration")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class HostServices : IHostServices
    {
        private Win.HostServices _impl;
        private string _instanceName;
        private string _applicationName;
        private string _serviceUrl;

        /// <summary>
        /// COM needs a public parameterless constructor; every member except Initialize throws
        /// until Initialize is called.
        /// </summary>
        public HostServices()
        {
        }

        /// <summary>
        /// Initializes the input
        /// </summary>
        /// <param name="instanceName"></param>
        /// <param name="applicationName"></param>
        public void Initialize(string instanceName, string applicationName, string serviceUrl)
        {
           _serviceUrl = serviceUrl;
           _applicationName = applicationName;
           _instanceName = instanceName;

           _impl = new Win.HostServices(instanceName, applicationName, serviceUrl);
        }
        
        /// <summary>
        /// Initializes the input
        /// </summary>
        /// <param name="instanceName"></param>
        /// <param name="applicationName"></param>
        public void Initialize(string instanceName, string applicationName, string serviceUrl, string apiKey)
        {
           _serviceUrl = serviceUrl;
           _applicationName = applicationName;
           _instanceName = instanceName;

           // Calling Initialize again replaces the implementation and the stored names.
           _impl = new Win.HostServices(instanceName, applicationName, serviceUrl, apiKey);
        }

        public IConfiguration LoadFullConfiguration(string headerId, string detailId)
        {
            EnsureIntialized();
            
            var implResult = _impl.LoadFullConfiguration(headerId,detailId);
            return ComToIntegrationMapper.Map(implResult);
        }

        #region "Properties"
        /// <summary>
        /// Gets the instance name used to call intialize.
        /// </summary>
        public string InstanceName
        {
            get
            {
                EnsureIntialized();
                return _instanceName;
            }
        }

        /// <summary>
        /// Gets the Application Name used to call Intialize.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                EnsureIntialized();
                return _applicationName;
            }
        }

        /// <summary>
        /// Gets the Service Url used to call Intialize
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                EnsureIntialized();
                return _serviceUrl;
            }
        }
        #endregion

        /// <summary>
        /// Any call made before Initialize fails here with ApplicationException instead of a null
        /// reference.
        /// </summary>
        private void EnsureIntialized()
        {
            if (_impl == null)
            {
                throw new ApplicationException("Host services has not been initialized.");
            }
        }

        /// <summary>
        /// Loads an existing configuration or creates a new one an runs it interactively.
        /// </summary>
        /// <param name="inputParameters"></param>
        /// <returns></returns>
        public IConfigurationSummary RunInteractive(IInputParameters inputParameters, string pageCaption)
        {
            EnsureIntialized();
            var input = ComToIntegrationMapper.Map(inputParameters);
            var summary = _impl.RunInteractive(input,pageCaption);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// Runs a configuration in the background.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public IConfigurationSummary RunBackground(IInputParameters inputs)
        {
            EnsureIntialized();
            var input = ComToIntegrationMapper.Map(inputs);
            var summary = _impl.RunBackground(input);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// Runs post processing for a configuration.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public IConfigurationSummary RunPostProcess(IInputParameters inputs)
        {
            EnsureIntialized();
            var input = ComToIntegrationMapper.Map(inputs);
            var summary = _impl.RunPostProcess(input);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// Copies all configurations for a given headerId.
        /// </summary>
        /// <param name="targetHeaderId"></param>
        /// <param name="deleteSource"></param>
        public IConfigurationSummary[] CopyAll(string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            EnsureIntialized();
            var result = new List<IConfigurationSummary>();
            
            // Copies every detail under the source header and returns one summary per copied
            // configuration.
            var summaries = _impl.Copy(sourceHeaderId, targetHeaderId, deleteSource,overwriteTarget);
            summaries.ForEach(c => result.Add(ComToIntegrationMapper.Map(c)));

            return result.ToArray();
        }

        public IConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId,bool deleteSource, bool overwriteTarget)
        {
            EnsureIntialized();
            
            var summary = _impl.Copy(sourceHeaderId, sourceDetailId, targetHeaderId, targetDetailId, deleteSource, overwriteTarget);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// Deletes all configuration for a given headerId.
        /// </summary>
        /// <param name="headerId"></param>
        public void DeleteAll(string headerId)
        {
            EnsureIntialized();
            _impl.Delete(headerId);
        }

        /// <summary>
        /// Deletes the configuration for a given headerId and detailId.
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="detailId"></param>
        public void Delete(string headerId, string detailId)
        {
            EnsureIntialized();
            _impl.Delete(headerId, detailId);
        }
        
        /// <summary>
        /// Imports a configuration from a given configuration string.
        /// </summary>
        /// <param name="sourceConfigXml"></param>
        /// <param name="headerId"></param>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public IConfigurationSummary Import(string sourceConfigXml, string headerId, string detailId)
        {
            EnsureIntialized();
            // The argument order differs from this method's signature: the header and detail ids
            // go first and the XML goes last.
            var summary = _impl.Import(headerId,detailId, sourceConfigXml);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// Exports a runtime configuration given a headerId and detailId.
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public string Export(string headerId, string detailId)
        {
            EnsureIntialized();
            return _impl.Export(headerId, detailId);
        }

        /// <summary>
        /// Checks if a configuration exists for a given headerId and detailId
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="detailId"></param>
        /// <returns>true - if exists false - if doesn't exist</returns>
        public bool Exists(string headerId, string detailId)
        {
            EnsureIntialized();
            // Any failure while loading, including a service or connection error, is reported as
            // not existing rather than thrown.
            try
            {
                return _impl.Load(headerId, detailId) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a configuration summary for a given headerId and detailId
        /// </summary>
        /// <param name="headerId"></param>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public IConfigurationSummary Load(string headerId, string detailId)
        {
            EnsureIntialized();
            var summary = _impl.Load(headerId, detailId);
            return ComToIntegrationMapper.Map(summary);
        }

        /// <summary>
        /// The parameters are passed by ref for COM marshalling; the result data set is converted
        /// to an ADODB recordset for the host.
        /// </summary>
        public ADODB.Recordset ExecuteExtension(string extensionName, ref string[] parameters)
        {
            EnsureIntialized();
            var result = _impl.ExecuteExtension(extensionName, parameters);
            return DataSetToRecordsetMapper.Map(result);
        }
        
        /// <summary>
        /// Returns the request id that GetQueuedStatus takes.
        /// </summary>
        public string QueueBackground(IInputParameters inputParameters, string queueConfigurationType)
        {
            EnsureIntialized();
            return _impl.QueueBackground(ComToIntegrationMapper.Map(inputParameters),queueConfigurationType);
        }

        public string QueuePostProcess(IInputParameters inputParameters, string queueConfigurationType)
        {
            EnsureIntialized();
            return _impl.QueuePostProcess(ComToIntegrationMapper.Map(inputParameters), queueConfigurationType);
        }

        public QueueStatus GetQueuedStatus(string requestId)
        {
            EnsureIntialized();
            var result = _impl.GetQueuedStatus(requestId);
            return ComToIntegrationMapper.Map(result);
        }

    }
}
