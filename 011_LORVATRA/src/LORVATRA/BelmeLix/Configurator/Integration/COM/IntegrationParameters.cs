/*
 * Keeps an ordered list of named, typed integration parameters, in which the SetValue methods keep
 * each name to one entry. Each setter looks the name up with TryGet. It then either rewrites the
 * existing entry's text or appends a new entry typed String, Number or Boolean.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("211F72AA-3D1F-4146-95A6-C0422A7CE17E")]
    public class IntegrationParameters : IIntegrationParameters
    {
        readonly IList<IntegrationParameter> _Implementation = new List<IntegrationParameter>();

        internal IntegrationParameters()
        {
        }

        public int Count
        {
            get { return _Implementation.Count; }
        }

        public bool Contains(string name)
        {
            var rep = _Implementation.FirstOrDefault(i => i.Name == name);

            return rep != null;
        }

        public IntegrationParameter[] GetValues()
        {
            return _Implementation.ToArray();
        }

        public void SetValueString(string name, string value)
        {
            IntegrationParameter result;
            // An existing entry keeps its original Type. For example, calling SetValueString on a
            // name first set by SetValueNumber leaves it typed Number.
            if (TryGet(name, out result))
            {
                result.Value = value;
            }
            else
            {
                _Implementation.Add(new IntegrationParameter(name, value, ConfigurationDataType.String));
            }
        }
        public void SetValueNumber(string name, double value)
        {
            IntegrationParameter result;
            if (TryGet(name, out result))
            {
                // double.ToString uses the current culture, so 1.5 may be stored as "1,5" on some
                // hosts.
                result.Value = value.ToString();
            }
            else
            {
                _Implementation.Add(new IntegrationParameter(name, value.ToString(), ConfigurationDataType.Number));
            }
        }
        public void SetValueBoolean(string name, bool value)
        {
            IntegrationParameter result;
            if (TryGet(name, out result))
            {
                // Booleans are stored as "True" or "False".
                result.Value = value.ToString();
            }
            else
            {
                _Implementation.Add(new IntegrationParameter(name, value.ToString(), ConfigurationDataType.Boolean));
            }
        }

        public bool TryGet(string name, out IntegrationParameter result)
        {
            // Names match case-sensitively, and result is null when no entry matches.
            result = _Implementation.FirstOrDefault(i => i.Name == name);
            return result != null;
        }
    }
}
