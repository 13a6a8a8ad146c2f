using ADODB;
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    /// <summary>
    /// Maps a DataSet to a Recordset
    /// </summary>
    internal static class DataSetToRecordsetMapper
    {
        /// <summary>
        /// Maps the specified DataSet to a Recordset
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <returns></returns>
        public static Recordset Map(DataSet dataSet)
        {
            // A client-side cursor lets the recordset be built and filled in memory with no
            // connection behind it.
            var recordset = new RecordsetClass { CursorLocation = CursorLocationEnum.adUseClient };

            // With no tables, the recordset is returned unopened and has no fields.
            if (dataSet.Tables.Count == 0)
            { //a recordset must have at least one table applied to it before it can be updated
                return recordset;
            }

            var fields = recordset.Fields;
            // Only the first table is mapped; any other tables in the set are ignored.
            var dataTable = dataSet.Tables[0];

            //add the fields to the recordset
            foreach (DataColumn column in dataTable.Columns)
            {
                // Fields must be appended before Open, because ADO does not allow the schema to
                // change once the recordset is open.
                fields.Append(column.ColumnName, TranslateType(column.DataType), column.MaxLength,
                              column.AllowDBNull ? FieldAttributeEnum.adFldIsNullable : FieldAttributeEnum.adFldUnspecified,
                              null);

                // The field just appended is the last one, so its index is Count - 1.
                ApplyFieldProperties(fields[fields.Count - 1], column);
            }

            // Opening with no source and no connection gives an empty, updatable recordset built
            // from the appended fields.
            recordset.Open(Missing.Value, Missing.Value, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, 0);

            //add the records from the Dataset
            foreach (DataRow row in dataTable.Rows)
            {
                // Each AddNew starts a new record, and the field values below are written into it.
                recordset.AddNew(Missing.Value, Missing.Value);

                for (var index = 0; index < dataTable.Columns.Count; index++)
                {
                    // Columns and fields are matched by position, which holds because the fields
                    // were appended in column order.
                    fields[index].Value = row[index];
                }
            }

            // BOF is true when there are no rows, and MoveFirst would then fail.
            if (!recordset.BOF)
            {
                recordset.MoveFirst();
            }

            return recordset;
        }

        /// <summary>
        /// Maps .NET types to SQL types
        /// </summary>
        /// <param name="columnType"></param>
        /// <returns></returns>
        private static DataTypeEnum TranslateType(Type columnType)
        {
            // Matching is done on the full type name; any type not listed, including String,
            // becomes adVarChar.
            switch (columnType.UnderlyingSystemType.ToString())
            {
                case "System.Boolean": return DataTypeEnum.adBoolean;
                case "System.Byte": return DataTypeEnum.adUnsignedTinyInt;
                case "System.Char": return DataTypeEnum.adChar;
                case "System.DateTime": return DataTypeEnum.adDate;
                case "System.Decimal": return DataTypeEnum.adDecimal;
                case "System.Double": return DataTypeEnum.adDouble;
                case "System.Int16": return DataTypeEnum.adSmallInt;
                case "System.Int32": return DataTypeEnum.adInteger;
                case "System.Int64": return DataTypeEnum.adBigInt;
                case "System.SByte": return DataTypeEnum.adTinyInt; ;
                case "System.Single": return DataTypeEnum.adSingle;
                case "System.UInt16": return DataTypeEnum.adUnsignedSmallInt;
                case "System.UInt32": return DataTypeEnum.adUnsignedInt;
                case "System.UInt64": return DataTypeEnum.adUnsignedBigInt;
                case "System.String": //FALLTHROUGH
                default: return DataTypeEnum.adVarChar;
            }
        }

        /// <summary>
        /// Applies the field properties
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="sourceColumn">The source column.</param>
        private static void ApplyFieldProperties(Field field, DataColumn sourceColumn)
        {
            // The same TranslateType rule is used here, so only System.Decimal columns get this
            // scale and precision.
            if (TranslateType(sourceColumn.DataType) == DataTypeEnum.adDecimal)
            {
                // Sixteen digits after the point out of thirty-two in total leaves sixteen for the
                // integer part.
                field.NumericScale = 16;
                field.Precision = 32;
            }
        }
    }
}
