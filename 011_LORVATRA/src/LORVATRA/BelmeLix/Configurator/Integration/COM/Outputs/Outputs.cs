/*
 * Exposes a fully loaded configuration to COM callers as a read-only tree. IConfiguration is the
 * root and holds Components, BomComponents and Pages. Components hold Details and
 * ComponentAttributes, BOM components hold Attributes, Operations and MfgDetails, and operations
 * hold WorkInstructions. Pages hold Screens with ScreenOptions. Child records also carry parent id
 * properties such as ComponentId, OperationId, PageId and ScreenId. Every property is get-only, so
 * nothing in the tree can be changed through these interfaces.
 */
using System;
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    [ComVisible(true)]
    [Guid("405810bd-1fe6-4c01-8fce-9f8d964cc7d9")]
    public interface IConfiguration
    {
        [DispId(1)]
        long Id { get; }

        [DispId(2)]
        string HeaderId { get; }

        [DispId(3)]
        string ConfigurationId { get; }

        [DispId(4)]
        string ResourcePathRoot { get; }

        [DispId(5)]
        string ResourceLinkRoot { get; }

        [DispId(6)]
        bool Partial { get; }

        [DispId(7)]
        string ApplicationServerId { get; }

        /// <summary>
        /// Four XML strings: a saved input and output pair and an InProgress pair, each carried as
        /// raw text rather than as objects.
        /// </summary>
        [DispId(8)]
        string InputParametersXml { get; }

        [DispId(9)]
        string OutputParametersXml { get; }

        [DispId(10)]
        string InProgressInputParametersXml { get; }

        [DispId(11)]
        string InProgressOutputParametersXml { get; }

        /// <summary>
        /// The array properties on these interfaces use the concrete Outputs classes (Component,
        /// BomComponent, Page and so on), not the interfaces, so COM callers see those class types.
        /// </summary>
        [DispId(12)]
        Component[] Components { get; }

        [DispId(13)]
        BomComponent[] BomComponents { get; }

        [DispId(14)]
        Page[] Pages { get; }
    }

    [ComVisible(true)]
    [Guid("8b9ef8df-af03-4d00-a7b9-46f40fa70f7a")]
    public interface IComponent
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        long CfgId { get; }

        [DispId(3)]
        string ParentId { get; }

        [DispId(4)]
        int ComponentSequence { get; }

        [DispId(5)]
        string Namespace { get; }

        [DispId(6)]
        string ComponentName { get; }

        [DispId(7)]
        string RulesetName { get; }

        [DispId(8)]
        Detail[] Details { get; }

        [DispId(9)]
        ComponentAttribute[] ComponentAttributes { get; }
    }

    [ComVisible(true)]
    [Guid("C819F02C-FA6B-4BF2-B4D6-B6CAC93654FA")]
    public interface IDetail
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string ComponentId { get; }

        /// <summary>
        /// Type uses DetailType, whose four members run from Summary = 0 to Proofing = 3.
        /// </summary>
        [DispId(3)]
        DetailType Type { get; }

        [DispId(4)]
        int DetailSequence { get; }

        /// <summary>
        /// PrintSequence is a string while DetailSequence is an int, so ordering by PrintSequence
        /// is textual: "10" sorts before "9".
        /// </summary>
        [DispId(5)]
        string PrintSequence { get; }

        [DispId(6)]
        string PrintCode { get; }

        [DispId(7)]
        string Description { get; }

        /// <summary>
        /// AttributeValue holds the value as a string with a separate type tag, so values of every
        /// data type are read as text and interpreted by Type.
        /// </summary>
        [DispId(8)]
        AttributeValue Value { get; }

        [DispId(9)]
        string ReferenceVariable { get; }

        [DispId(10)]
        bool Visible { get; }
    }

    [ComVisible(true)]
    [Guid("44BF1AB8-A63A-43F3-A3E1-B1C7B4567920")]
    public interface IAttribute
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string ParentId { get; }

        [DispId(3)]
        string Name { get; }

        [DispId(4)]
        AttributeValue Value { get; }
    }

    [ComVisible(true)]
    [Guid("9c5c2535-ff71-4344-aad4-f1d01d59a763")]
    public interface IAttributeValue
    {
        [DispId(1)]
        string Value { get; }

        [DispId(2)]
        ConfigurationDataType Type { get; }

        /// <summary>
        /// Integer twin of Type, as on IRapidOption and IIntegrationParameter.
        /// </summary>
        [DispId(3)]
        int TypeAsInt { get; }
    }

    [ComVisible(true)]
    [Guid("ecd9cbf7-c6a2-46d8-9698-34f829b9f10f")]
    public interface IComponentAttribute
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string ComponentId { get; }

        [DispId(3)]
        string ParentId { get; }

        [DispId(4)]
        string Name { get; }

        [DispId(5)]
        AttributeValue Value { get; }

        [DispId(6)]
        string[] Classifications { get; }
    }

    [ComVisible(true)]
    [Guid("486BFD21-A186-4D4F-87E9-2299B95CE2C7")]
    public interface IBomComponent
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string ParentId { get; }

        /// <summary>
        /// Int64 is the same type as long, so this CfgId has the same type as IComponent.CfgId and
        /// IPage.CfgId.
        /// </summary>
        [DispId(3)]
        Int64 CfgId { get; }

        [DispId(4)]
        string ComponentName { get; }

        [DispId(5)]
        String ConsumedOperationId { get; }

        [DispId(6)]
        String ConsumedOperationNo { get; }

        [DispId(7)]
        bool IsComponent { get; }

        /// <summary>
        /// Attribute arrays appear on BOM components, operations, work instructions and MfgDetails,
        /// all of the same Attribute type.
        /// </summary>
        [DispId(8)]
        Attribute[] Attributes { get; }

        [DispId(9)]
        Operation[] Operations { get; }

        [DispId(10)]
        MfgDetail[] MfgDetails { get; }
    }

    [ComVisible(true)]
    [Guid("8640A826-8235-4204-B8A2-B122683EDBAB")]
    public interface IOperation
    {
        [DispId(1)]
        string Id { get; }

        /// <summary>
        /// BomComponenetId is spelled as it stands; IntegrationToContractMapper reads
        /// OperationDto.BomComponenetId into Operation.BomComponentId.
        /// </summary>
        [DispId(2)]
        string BomComponenetId { get; }

        [DispId(3)]
        string OperationNo { get; }

        [DispId(4)]
        Attribute[] Attributes { get; }

        [DispId(5)]
        WorkInstruction[] WorkInstructions { get; }
    }

    [ComVisible(true)]
    [Guid("6D242C34-2C4B-4EE3-981E-F6D5BFF4C6A2")]
    public interface IWorkInstruction
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string OperationId { get; }

        [DispId(3)]
        string InstructionNo { get; }

        [DispId(4)]
        Attribute[] Attributes { get; }
    }

    [ComVisible(true)]
    [Guid("0314BBD3-5660-4BBC-91CB-0982CB32F800")]
    public interface IMfgDetail
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string BomComponentId { get; }

        [DispId(3)]
        string CommentNo { get; }

        [DispId(4)]
        Attribute[] Attributes { get; }
    }

    [ComVisible(true)]
    [Guid("AB0C10B2-E2B6-4349-A41E-B6F26E122443")]
    public interface IPage
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        long CfgId { get; }

        /// <summary>
        /// Number here and Sequence on IScreen and IScreenOption are ints, so ordering by them is
        /// numeric.
        /// </summary>
        [DispId(3)]
        int Number { get; }

        [DispId(4)]
        string Caption { get; }

        [DispId(5)]
        Screen[] Screens { get; }
    }

    [ComVisible(true)]
    [Guid("4F8F20BA-50DC-4A2E-9BE0-9F66BFB0A45F")]
    public interface IScreen
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string PageId { get; }

        [DispId(3)]
        string Title { get; }

        [DispId(4)]
        string Description { get; }

        [DispId(5)]
        bool ShowDescription { get; }

        [DispId(6)]
        bool ShowLine { get; }

        [DispId(7)]
        bool ShowTitle { get; }

        [DispId(8)]
        bool Visible { get; }

        [DispId(9)]
        int Sequence { get; }

        [DispId(10)]
        ScreenOption[] ScreenOptions { get; }
    }

    [ComVisible(true)]
    [Guid("2CC7560C-30F6-49AA-92D9-9BF3EEF8CE66")]
    public interface IScreenOption
    {
        [DispId(1)]
        string Id { get; }

        [DispId(2)]
        string ScreenId { get; }

        [DispId(3)]
        bool Visible { get; }

        [DispId(4)]
        bool Locked { get; }

        [DispId(5)]
        string PrintCode { get; }

        /// <summary>
        /// ConfigurationDataType, filled by the mapper through an integer cast of the DTO value.
        /// </summary>
        [DispId(6)]
        ConfigurationDataType DataType { get; }

        [DispId(7)]
        string Caption { get; }

        [DispId(8)]
        string ValueDescription { get; }

        [DispId(9)]
        int Sequence { get; }

        [DispId(10)]
        string ComponentAttributeId { get; }
    }
}
