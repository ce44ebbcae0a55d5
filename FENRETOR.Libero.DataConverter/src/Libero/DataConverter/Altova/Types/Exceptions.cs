/*
 * Defines the exception types raised when schema-typed values fail to parse or convert; each
 * derives from SchemaTypeException, which derives from AltovaException, and each has one
 * constructor that stores a message or operands and one that wraps another exception.
 */
using System;

namespace FENRETOR.Libero.DataConverter.Altova.Types
{
    public class SchemaTypeException : AltovaException
    {
        public SchemaTypeException(string s)
            : base(s)
        {
        }

        public SchemaTypeException(System.Exception s)
            : base(s)
        {
        }
    }


    public class StringParseException : SchemaTypeException
    {
        /// <summary>
        /// Set only by the message constructor; the wrapping constructor leaves it at 0.
        /// </summary>
        private int m_stringPos;

        public StringParseException(String s, int stringPos)
            : base(s)
        {
            m_stringPos = stringPos;
        }

        public StringParseException(Exception s)
            : base(s)
        {
        }
    }


    public class NotANumberException : SchemaTypeException
    {
        public NotANumberException(string s)
            : base(s)
        {
        }

        public NotANumberException(Exception s)
            : base(s)
        {
        }
    }


    public class TypesIncompatibleException : SchemaTypeException
    {
        protected ISchemaType object1;
        protected ISchemaType object2;

        /// <summary>
        /// The message is fixed text, so the two operands are kept only in the protected fields.
        /// </summary>
        public TypesIncompatibleException(ISchemaType s, ISchemaType s2)
            : base("Values could not be converted to the required type.")
        {
            object1 = s;
            object2 = s2;
        }

        public TypesIncompatibleException(System.Exception s)
            : base(s)
        {
        }
    }


    public class ValuesNotConvertableException : SchemaTypeException
    {
        /// <summary>
        /// Both fields stay null when the exception is built by wrapping another exception.
        /// </summary>
        protected ISchemaType object1;
        protected ISchemaType object2;

        /// <summary>
        /// Both arguments must be non-null, because building the base message calls s.ToString()
        /// and s2.GetType().
        /// </summary>
        public ValuesNotConvertableException(ISchemaType s, ISchemaType s2)
            : base("Value '" + s.ToString() + "' could not be converted to an instance of " + s2.GetType().Name)
        {
            object1 = s;
            object2 = s2;
        }

        public ValuesNotConvertableException(Exception s)
            : base(s)
        {
        }
    }
}
