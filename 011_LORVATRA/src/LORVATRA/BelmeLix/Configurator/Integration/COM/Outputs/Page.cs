/*
 * Exposes one numbered page of a configuration, with its caption and screens, to COM clients.
 * CfgId is a long while Id is a string, and only this assembly sets them.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A page with a collection of screens.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("F0ED280C-F837-49A8-BDD6-DCB24F749229")]
    public class Page : IPage
    {
        public string Id { get; internal set; }

        public long CfgId { get; internal set; }

        public int Number { get; internal set; }

        public string Caption { get; internal set; }

        public Screen[] Screens { get; internal set; }
    }
}
