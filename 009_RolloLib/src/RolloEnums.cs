/*
 * Defines the enums for actions, hosts, operation sides, results and shutter types, plus two
 * extension methods that turn enum values into their Description text and back. Several enums give
 * a second name to a member by assigning it an earlier value, so both names share one number.
 * GetDescription looks up the attribute by reflection on the value's name, and
 * GetValueFromDescription scans the fields of T the other way.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace RolloLib
{
    public static class RolloEnums
    {
        public enum RolloAction
        {
            Undefined,
            New,
            Edit,
            Delete,
            Copy,
            PlaceOrder,
            None = Undefined,
            Add = New,
            Modify = Edit
        }

        public enum RolloHost
        {
            Undefined,
            Alnotro,
            Default = Undefined
        }

        public enum RolloOperationSideQuavitec
        {
            Undefined,
            Left,
            Right,
            Unknown,
            None = Undefined,
            Links = Left,
            Rechts = Right,
            MittigRotierung = Unknown
        }

        public enum RolloOperationSideAlnotro
        {
            [Description("-")]
            Undefined,
            [Description("L")]
            Left,
            [Description("R")]
            Right,
            [Description("M")]
            Center,
            [Description("LD")]
            CoupledOnLeftSide,
            [Description("BD")]
            CoupledOnBothSide,
            [Description("RD")]
            CoupledOnRightSide,
            /// <summary>
            /// Each alias repeats its target's Description, so GetDescription gives the same text
            /// whichever of the two names ToString picks for the shared value.
            /// </summary>
            [Description("-")]
            None = Undefined,
            [Description("LD")]
            LeftContinuous = CoupledOnLeftSide,
            [Description("RD")]
            RightContinuous = CoupledOnRightSide
        }

        public enum RolloResult
        {
            Undefined,
            Success,
            Cancel,
            Error,
            NoChange = Undefined,
            OK = Success,
            Cancelled = Cancel
        }

        public enum RolloShutterType
        {
            [Description("")]
            Undefined,
            [Description("TOP")]
            Top,
            [Description("FRONT")]
            Outside
        }

        /// <summary>
        /// Restituisce la descrizione dell'Enum se presente
        /// </summary>
        public static string GetDescription(this Enum GenericEnum)
        {
            // The lookup goes by name, so a value with no named member, such as (RolloResult)7
            // whose ToString is "7", finds nothing and "7" is returned.
            System.Reflection.MemberInfo[] memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            if ((memberInfo != null && memberInfo.Length > 0))
            {
                // Only the first member found and its first Description attribute are used.
                var _Attribs = memberInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if ((_Attribs != null && _Attribs.Count() > 0))
                {
                    return ((System.ComponentModel.DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                }

            }
            return GenericEnum.ToString();
        }

        public static T GetValueFromDescription<T>(this string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            // Fields are checked in declaration order and the first match wins, so "LD" returns
            // CoupledOnLeftSide, whose value equals LeftContinuous anyway.
            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    // A member with a Description is matched only by that text, so "Left" does not
                    // find RolloOperationSideAlnotro.Left; only "L" does.
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    // Members without a Description, as in RolloAction, are matched by exact,
                    // case-sensitive name.
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            // With no match the result is default(T), the zero member, which every enum here names
            // Undefined, so it looks the same as a real match on Undefined.
            return default(T);
        }
    }
}
