// Stand-in for ADO's Recordset (the ADODB interop assembly), NOT Microsoft's ADO: an in-memory
// recordset with only the members LORVATRA's DataSetToRecordsetMapper and its COM wrapper call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ADODB
{
    public enum CursorLocationEnum { adUseClient = 3 }
    public enum CursorTypeEnum { adOpenStatic = 3 }
    public enum LockTypeEnum { adLockOptimistic = 3 }
    public enum FieldAttributeEnum { adFldUnspecified = -1, adFldIsNullable = 0x20 }
    public enum DataTypeEnum
    {
        adTinyInt = 16, adSmallInt = 2, adInteger = 3, adBigInt = 20, adUnsignedTinyInt = 17, adUnsignedSmallInt = 18,
        adUnsignedInt = 19, adUnsignedBigInt = 21, adSingle = 4, adDouble = 5, adDecimal = 14, adBoolean = 11,
        adDate = 7, adChar = 129, adVarChar = 200
    }

    public class Recordset
    {
        internal readonly List<object[]> Rows = new List<object[]>();
        internal int Position = -1;

        public Recordset()
        {
            Fields = new Fields(this);
        }

        public CursorLocationEnum CursorLocation { get; set; }
        public Fields Fields { get; private set; }
        internal bool IsOpen { get; private set; }

        public bool BOF
        {
            get { return Rows.Count == 0 || Position < 0; }
        }

        /// <summary>
        /// Source, ActiveConnection, CursorType, LockType and Options are all ignored in this stub,
        /// and only the open flag is set, unlike ADO, which opens the recordset with them.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
        {
            IsOpen = true;
        }

        /// <summary>
        /// FieldList and Values are ignored in this stub, so the new row starts with every field
        /// DBNull, unlike ADO, which puts the given values into the named fields.
        /// </summary>
        public void AddNew(object FieldList, object Values)
        {
            if (!IsOpen)
                throw new InvalidOperationException("Operation is not allowed when the object is closed.");
            Rows.Add(Enumerable.Repeat((object)DBNull.Value, Fields.Count).ToArray());
            Position = Rows.Count - 1;
        }

        public void MoveFirst()
        {
            if (Rows.Count == 0)
                throw new InvalidOperationException("Either BOF or EOF is True.");
            Position = 0;
        }
    }

    public class RecordsetClass : Recordset
    {
    }

    public class Fields
    {
        readonly Recordset recordset;
        readonly List<Field> fields = new List<Field>();

        internal Fields(Recordset recordset)
        {
            this.recordset = recordset;
        }

        public int Count
        {
            get { return fields.Count; }
        }

        /// <summary>
        /// This stub always converts the index to an integer ordinal, so a field name gives a
        /// FormatException, unlike ADO, where Fields accepts either a name or an ordinal.
        /// </summary>
        public Field this[object Index]
        {
            get { return fields[Convert.ToInt32(Index)]; }
        }

        public void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue)
        {
            if (recordset.IsOpen)
                throw new InvalidOperationException("Operation is not allowed when the object is open.");
            fields.Add(new Field(recordset, fields.Count, Name, Type, DefinedSize, Attrib));
        }
    }

    public class Field
    {
        readonly Recordset recordset;
        readonly int index;

        internal Field(Recordset recordset, int index, string name, DataTypeEnum type, int definedSize, FieldAttributeEnum attributes)
        {
            this.recordset = recordset;
            this.index = index;
            Name = name;
            Type = type;
            DefinedSize = definedSize;
            Attributes = attributes;
        }

        public string Name { get; private set; }
        public DataTypeEnum Type { get; private set; }
        public int DefinedSize { get; private set; }
        public FieldAttributeEnum Attributes { get; private set; }
        public byte NumericScale { get; set; }
        public byte Precision { get; set; }

        public object Value
        {
            get { return recordset.Rows[recordset.Position][index]; }
            set { recordset.Rows[recordset.Position][index] = value; }
        }
    }
}
