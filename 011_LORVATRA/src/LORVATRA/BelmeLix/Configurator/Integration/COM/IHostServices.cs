/*
 * Defines the contract a COM client uses to drive configurations. IHostServices is the entry
 * object, and callers hand it IInputParameters objects that hold header and detail ids, source
 * ids, a mode and two named-value collections, IRapidOptions and IIntegrationParameters. Those
 * collections are filled through typed Add and SetValue methods. Results come back as summaries,
 * summary arrays, strings, a QueueStatus or an ADODB Recordset. Late-bound callers bind to each
 * interface Guid and each DispId, so renumbering or reusing one breaks callers built against the
 * old numbers.
 */
using System;
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using ADODB;
using System.Diagnostics.Contracts;
using LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ComVisible(true)]
    [Guid("F391A508-7F33-4d08-BACA-177190DBA866")]
    public interface IHostServices
    {
        /// <summary>
        /// Takes the three values that the read-only InstanceName, ApplicationName and ServiceUrl
        /// properties expose. The interface has no setters for them, so this is the only member
        /// through which a caller passes them in.
        /// </summary>
        [DispId(1)]
        void Initialize(String instanceName, String applicationName, String serviceUrl);

        [DispId(2)]
        IConfigurationSummary RunInteractive(
            IInputParameters inputParameters,
            String pageCaption);

        [DispId(3)]
        IConfigurationSummary RunBackground(
            IInputParameters inputParameters);

        [DispId(4)]
        IConfigurationSummary RunPostProcess(
            IInputParameters inputParameters);

        /// <summary>
        /// Header-level counterpart of Copy: no detail ids are passed, and the result is an array
        /// of summaries where Copy returns a single one.
        /// </summary>
        [DispId(5)]
        IConfigurationSummary[] CopyAll(
            String sourceHeaderId,
            String targetHeaderId,
            Boolean deleteSource,
            Boolean overwriteTarget);

        [DispId(6)]
        IConfigurationSummary Copy(
            String sourceHeaderId,
            String sourceDetailId,
            String targetHeaderId,
            String targetDetailId,
            Boolean deleteSource,
            Boolean overwriteTarget);

        [DispId(7)]
        void DeleteAll(
            String headerId);

        [DispId(8)]
        void Delete(
            String headerId,
            String detailId);

        [DispId(9)]
        IConfigurationSummary Import(
            String sourceConfigXml,
            String headerId,
            String detailId);

        [DispId(10)]
        String Export(
            String headerId,
            String detailId);

        [DispId(11)]
        Boolean Exists(
            String headerId,
            String detailId);

        [DispId(12)]
        IConfigurationSummary Load(
            String headerId,
            String detailId);

        /// <summary>
        /// parameters is passed by ref, so the callee may hand back a different array and the
        /// caller sees it after the call. The result is an ADODB Recordset, while the internal
        /// IClientIntegrationService.ExecuteExtension returns a DataSet.
        /// </summary>
        [DispId(13)]
        Recordset ExecuteExtension(
            String extensionName,
            ref String[] parameters);

        /// <summary>
        /// Returns a string instead of a summary; GetQueuedStatus is the member that reads queue
        /// state, keyed by a requestId string. QueuePostProcess has the same shape.
        /// </summary>
        [DispId(14)]
        String QueueBackground(
            IInputParameters inputParameters, 
            String queueConfigurationType);

        [DispId(15)]
        String QueuePostProcess(
            IInputParameters inputParameters, 
            String queueConfigurationType);

        /// <summary>
        /// Returns the QueueStatus declared at the end of this file, not Data.QueueStatus; both
        /// number Pending through NotFound as 0 to 5.
        /// </summary>
        [DispId(16)]
        QueueStatus GetQueuedStatus(
            String requestId);

        [DispId(17)]
        String InstanceName { get; }

        [DispId(18)]
        String ApplicationName { get; }

        [DispId(19)]
        String ServiceUrl { get; }

        [DispId(20)]
        LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs.IConfiguration LoadFullConfiguration(
            String headerId,
            String detailId);
    }

    [ComVisible(true)]
    [Guid("49A97618-8A28-437d-BE35-68EE30C41592")]
    public interface IInputParameters
    {
        [DispId(1)]
        String PartNamespace { get; set; }

        [DispId(2)]
        String PartNumber { get; set; }

        [DispId(3)]
        String HeaderId { get; set; }

        [DispId(4)]
        String DetailId { get; set; }

        [DispId(5)]
        String SourceHeaderId { get; set; }

        [DispId(6)]
        String SourceDetailId { get; set; }

        [DispId(7)]
        String Profile { get; set; }

        [DispId(8)]
        String VariantKey { get; set; }

        /// <summary>
        /// Both collections are get-only: callers fill the existing RapidOptions and
        /// IntegrationParameters objects rather than assigning new ones.
        /// </summary>
        [DispId(9)]
        RapidOptions RapidOptions { get; }

        [DispId(10)]
        IntegrationParameters IntegrationParameters { get; }

        [DispId(11)]
        ConfigurationMode Mode { get; set; }

        /// <summary>
        /// Integer view beside Mode; ConfigurationMode names only 0, 1 and 2, so any other value
        /// has no named mode.
        /// </summary>
        [DispId(12)]
        int ModeAsInt { get; set; }  // can't get a com class to return an enum

        /// <summary>
        /// Has no DispId attribute, unlike the numbered members above, so its dispatch id is not
        /// pinned.
        /// </summary>
        void SetExchangeRate(
            Double exchangeRate,
            String targetCurrencyCode);
    }

    [ComVisible(true)]
    [Guid("C8B3FEC4-C026-4bcf-A62A-D91E56204F1C")]
    public interface IParameterArray
    {
        void Add(String value);

        void Set(int index, String value);

        String[] ToArray();
    }

    [ComVisible(true)]
    [Guid("46FF453E-2002-42f8-A40C-502FB48B52E7")]
    public interface IRapidOption
    {
        [DispId(1)]
        String Name { get; set; }

        [DispId(2)]
        String Value { get; set; }

        [DispId(3)]
        ConfigurationDataType Type { get; set; }

        [DispId(4)]
        int TypeAsInt { get; set; }  // can't get a com class to return an enum
    }

    [ComVisible(true)]
    [Guid("84BFCCD7-9EC0-43e2-B05B-C1DDC38B8C1C")]
    public interface IRapidOptions
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        void AddNumber(String name, Double value);

        [DispId(3)]
        void AddString(String name, String value);

        [DispId(4)]
        void AddBoolean(String name, Boolean value);

        [DispId(5)]
        void Remove(String name);

        [DispId(6)]
        Boolean Contains(String name);

        [DispId(7)]
        void Clear();

        /// <summary>
        /// Marshaled as a SAFEARRAY so late-bound and scripting callers receive an array they can
        /// index; IIntegrationParameters.GetValues does the same with concrete IntegrationParameter
        /// items.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        IRapidOption[] GetValues();
    }

    [ComVisible(true)]
    [Guid("284254A3-B033-437c-B9F6-343BCD320687")]
    public interface IIntegrationParameters
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        Boolean Contains(String name);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        IntegrationParameter[] GetValues();

        [DispId(4)]
        void SetValueString(String name, String value);

        [DispId(5)]
        void SetValueNumber(String name, Double value);

        [DispId(6)]
        void SetValueBoolean(String name, Boolean value);
    }

    [ComVisible(true)]
    [Guid("60E550CD-EA49-4c75-AE90-5662E3AABDFD")]
    public interface IIntegrationParameter
    {
        [DispId(1)]
        String Name { get; }

        /// <summary>
        /// Only Value is settable; Name and Type are read-only, and IIntegrationParameters offers
        /// SetValueString, SetValueNumber and SetValueBoolean, each taking the name.
        /// </summary>
        [DispId(2)]
        String Value { get; set; }

        [DispId(3)]
        ConfigurationDataType Type { get; }

        [DispId(4)]
        int TypeAsInt { get; }
    }

    [ComVisible(true)]
    [Guid("12553BD2-4270-4911-8141-E7926CC175B4")]
    public enum QueueStatus
    {
        Pending = 0,
        Processing = 1,
        Completed = 2,
        Error = 3,
        OnHold = 4,
        NotFound = 5
    }
}
