/*
 * Declares a sink for trace text, tag enums for binary, calendar and numeric kinds, and interfaces
 * for schema-typed values. Every value carries separate empty and null flags, can be compared and
 * cloned, and each specialised interface reports its kind through an enum and exposes that kind's
 * accessors.
 */
using System;

namespace FENRETOR.Libero.DataConverter.Altova
{
    public interface TraceTarget
    {
        void WriteTrace(string info);
    }
}

namespace FENRETOR.Libero.DataConverter.Altova.Types
{
    public enum EBinaryTypes
    {
        Base64 = 1,
        Hex = 2,
    }

    public enum ECalendarTypes
    {
        /// <summary>
        /// Undefined is -1, outside the 0 to 3 range used by the real calendar kinds.
        /// </summary>
        Undefined = -1,
        Duration = 0,
        DateTime = 1,
        Date = 2,
        Time = 3,
    }

    public enum ENumericTypes
    {
        ValueInt = 1,
        ValueLong = 2,
        ValueDouble = 3,
        ValueDecimal = 4,
    }

    /// <summary>
    /// IsEmpty and IsNull are separate flags with their own setters, so a value can be in either
    /// state independently.
    /// </summary>
    public interface ISchemaType : IComparable, ICloneable
    {
        bool BoolValue();

        bool IsEmpty();

        void SetEmpty(bool bIsEmpty);

        bool IsNull();

        void SetNull(bool bIsNull);
    }

    public interface ISchemaTypeBinary : ISchemaType, IComparable, ICloneable
    {
        EBinaryTypes BinaryType();
    }

    public interface ISchemaTypeCalendar : ISchemaType, IComparable, ICloneable
    {
        ECalendarTypes CalendarType();

        SchemaDuration DurationValue();

        SchemaDateTime DateTimeValue();

        SchemaDate DateValue();

        SchemaTime TimeValue();
    }

    public interface ISchemaTypeNumber : ISchemaType, IComparable, ICloneable
    {
        ENumericTypes NumericType();

        int IntValue();

        long LongValue();

        double DoubleValue();

        decimal DecimalValue();
    }
}
