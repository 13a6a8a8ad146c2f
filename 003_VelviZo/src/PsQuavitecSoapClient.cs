using System.ServiceModel;

namespace VelviZo.DormeniaSvc
{
    /// <summary>
    /// Contract of the Dormenia SOAP web service (asmx, namespace http://tempuri.org/).
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "DormeniaSvc.PsQuavitecSoap")]
    public interface PsQuavitecSoap
    {
        [OperationContract(Action = "http://tempuri.org/GetConfiguration")]
        string GetConfiguration(string transKey, string posId);

        [OperationContract(Action = "http://tempuri.org/CopyPos")]
        string CopyPos(string srcTransKey, string srcPosId, string desTransKey, string desPosId);

        [OperationContract(Action = "http://tempuri.org/DeletePos")]
        string DeletePos(string transKey, string posId);
    }

    /// <summary>
    /// Client of the Dormenia SOAP web service, built from its endpoint in the program's config.
    /// </summary>
    public class PsQuavitecSoapClient : ClientBase<PsQuavitecSoap>, PsQuavitecSoap
    {
        public string GetConfiguration(string transKey, string posId)
        {
            return Channel.GetConfiguration(transKey, posId);
        }

        public string CopyPos(string srcTransKey, string srcPosId, string desTransKey, string desPosId)
        {
            return Channel.CopyPos(srcTransKey, srcPosId, desTransKey, desPosId);
        }

        public string DeletePos(string transKey, string posId)
        {
            return Channel.DeletePos(transKey, posId);
        }
    }
}
