/*
 * Holds one immutable summary line (sequence, code, description, value) and gives it value
 * equality, so instances with equal fields compare and hash alike.
 */
using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public class SummaryDetail : IEquatable<SummaryDetail>
    {
        public SummaryDetail(int printSequence, string printCode, string description, string value)
        {
            PrintSequence = printSequence;
            PrintCode = printCode;
            Description = description;
            Value = value;
        }

        public int PrintSequence { get; private set; }

        public string PrintCode { get; private set; }

        public string Description { get; private set; }

        public string Value { get; private set; }

        public bool Equals(SummaryDetail other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Fields are checked in order and the first mismatch returns false; strings compare
            // ordinally and case-sensitively, so two nulls count as equal.
            if (PrintSequence != other.PrintSequence)
            {
                return false;
            }

            if (PrintCode != other.PrintCode)
            {
                return false;
            }

            if (Description != other.Description)
            {
                return false;
            }

            if (Value != other.Value)
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            // A null or non-SummaryDetail obj becomes null through as, which the typed overload
            // rejects.
            return Equals(obj as SummaryDetail);
        }

        public override int GetHashCode()
        {
            // XOR of the field hashes, a null string counting as 0, keeps hashes equal whenever
            // Equals holds.
            return PrintSequence.GetHashCode()
                   ^ (PrintCode == null ? 0 : PrintCode.GetHashCode())
                   ^ (Description == null ? 0 : Description.GetHashCode())
                   ^ (Value == null ? 0 : Value.GetHashCode());
        }
    }
}
