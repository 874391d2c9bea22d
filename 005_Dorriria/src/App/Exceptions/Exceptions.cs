using System;
using System.Runtime.Serialization;

namespace Dorriria.App.Exceptions
{
    /// <summary>
    /// An exception for general Dorriria exceptions.
    /// <para>
    /// Encapsulates exception information that is thrown by methods in the Dorriria API.
    /// </para>
    /// </summary>
    [Serializable]
    public class DorririaException : Exception
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Exception".
        /// </para>
        /// </summary>
        public DorririaException()
            : base("An error has occurred.")
        {
            // Every constructor in this hierarchy sets Name after the base constructor runs, so a
            // subclass's value overwrites this one. Code that branches on the type of failure
            // should test the exception type rather than compare Name strings.
            Name = "Dorriria Exception";
        }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public DorririaException(string Message)
            : base(Message) { Name = "Dorriria Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public DorririaException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DorririaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// The serialization constructor never restores this field, so Name is null on an instance
        /// rebuilt from serialized data. A caller that receives the exception across a remoting
        /// boundary must allow for that.
        /// </summary>
        string m_Name;

        /// <summary>
        /// Accesses a string that represents the name of this exception.
        /// </summary>
        public string Name
        {
            // Name holds display text only and plays no part in catch matching. Changing any of
            // these strings therefore changes nothing but what is reported.
            get { return m_Name; }
            // The setter is public, so any holder of the exception can replace the name after
            // construction. Nothing here guards against a null or empty value.
            set { m_Name = value; }
        }
    }

    /// <summary>
    /// An exception for general Dorriria database exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with database errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class DatabaseException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception".
        /// </para>
        /// </summary>
        public DatabaseException()
            : base("A database error has occurred.")
        { Name = "Dorriria Database Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria database exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public DatabaseException(string Message)
            : base(Message) { Name = "Dorriria Database Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria database exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public DatabaseException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DatabaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria type caster exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by internal type casting methods in the Dorriria API that deal with database errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class TypeCasterException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria TypeCaster Exception".
        /// </para>
        /// </summary>
        public TypeCasterException()
            : base("A type casting error has occurred.")
        { Name = "Dorriria TypeCaster Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria type caster exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria TypeCaster Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public TypeCasterException(string Message)
            : base(Message) { Name = "Dorriria TypeCaster Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria type caster exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria TypeCaster Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public TypeCasterException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria TypeCaster Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected TypeCasterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria geometry exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with geometry errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class GeometryException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Geometry Exception".
        /// </para>
        /// </summary>
        public GeometryException()
            : base("A geometry error has occurred.")
        { Name = "Dorriria Geometry Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria geometry exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Geometry Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public GeometryException(string Message)
            : base(Message) { Name = "Dorriria Geometry Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria geometry exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Geometry Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public GeometryException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Geometry Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected GeometryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria nesting exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with nesting errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class NestingException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception".
        /// </para>
        /// </summary>
        public NestingException()
            : base("A nesting error has occurred.")
        { Name = "Dorriria Nesting Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria nesting exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public NestingException(string Message)
            : base(Message) { Name = "Dorriria Nesting Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria nesting exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public NestingException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Nesting Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected NestingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria group exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with group errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class GroupException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception".
        /// </para>
        /// </summary>
        public GroupException()
            : base("A group error has occurred.")
        { Name = "Dorriria Groups Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria group exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public GroupException(string Message)
            : base(Message) { Name = "Dorriria Groups Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria group exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public GroupException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Groups Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected GroupException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria solid modeling exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with solid modeling errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class SolidException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception".
        /// </para>
        /// </summary>
        public SolidException()
            : base("A solids error has occurred.")
        { Name = "Dorriria Solids Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria solids exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public SolidException(string Message)
            : base(Message) { Name = "Dorriria Solids Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria solids exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public SolidException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Solids Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected SolidException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria IO exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with IO errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class DorririaIOException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria I/O Exception".
        /// </para>
        /// </summary>
        public DorririaIOException()
            : base("An I/O error has occurred.")
        { Name = "Dorriria I/O Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria IO exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria I/O Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public DorririaIOException(string Message)
            : base(Message) { Name = "Dorriria I/O Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria IO exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria I/O Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public DorririaIOException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria I/O Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DorririaIOException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria math exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with math errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class MathException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception".
        /// </para>
        /// </summary>
        public MathException()
            : base("An math error has occurred.")
        { Name = "Dorriria Math Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria math exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public MathException(string Message)
            : base(Message) { Name = "Dorriria Math Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria math exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public MathException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Math Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected MathException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria toolpath operation exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with errors regarding generalized toolpath operations.
    /// </para>
    /// </summary>
    [Serializable]
    public class OperationException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception".
        /// </para>
        /// </summary>
        public OperationException()
            : base("A toolpath operation error has occurred.")
        { Name = "Dorriria Operation Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria operation exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public OperationException(string Message)
            : base(Message) { Name = "Dorriria Operation Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria operation exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public OperationException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Operation Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected OperationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception for general Dorriria system exceptions.
    /// <para>
    /// Inherits from DorririaException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with general Dorriria system errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class DorririaSystemException : DorririaException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Exception".
        /// </para>
        /// </summary>
        public DorririaSystemException()
            : base("A Dorriria system error has occurred.")
        { Name = "Dorriria System Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria system exception with the specified error message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public DorririaSystemException(string Message)
            : base(Message) { Name = "Dorriria System Exception"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria system exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Exception".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public DorririaSystemException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria System Exception"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DorririaSystemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific database errors caused by an invalid database entity ID.
    /// <para>
    /// Inherits from DatabaseException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific database errors caused by given IDs not being found.
    /// </para>
    /// </summary>
    [Serializable]
    public class IDNotFoundException : DatabaseException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: ID Not Found".
        /// </para>
        /// </summary>
        public IDNotFoundException()
            : base("A database error has occurred - a given entity's ID could not be found.")
        { Name = "Dorriria Database Exception: ID Not Found"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "ID not found" database exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: ID Not Found".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public IDNotFoundException(string Message)
            : base(Message) { Name = "Dorriria Database Exception: ID Not Found"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria database exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: ID Not Found".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public IDNotFoundException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception: ID Not Found"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected IDNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific database errors caused by an invalid database entity.
    /// <para>
    /// Inherits from DatabaseException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific database errors caused by given entities being invalid due to internal errors, deletion, or other serious conditions.
    /// </para>
    /// </summary>
    [Serializable]
    public class EntityInvalidException : DatabaseException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Invalid".
        /// </para>
        /// </summary>
        public EntityInvalidException()
            : base("A database error has occurred - a database operation was attempted on an invalid entity.")
        { Name = "Dorriria Database Exception: Entity Invalid"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Entity invalid" database exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Invalid".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public EntityInvalidException(string Message)
            : base(Message) { Name = "Dorriria Database Exception: Entity Invalid"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria entity invalid exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Invalid".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public EntityInvalidException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception: Entity Invalid"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected EntityInvalidException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific database errors caused by an unsuccessful entity database write.
    /// <para>
    /// Inherits from DatabaseException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific database errors caused by writing an entity to the database fails.
    /// </para>
    /// </summary>
    [Serializable]
    public class EntityWriteFailedException : DatabaseException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Write Failed".
        /// </para>
        /// </summary>
        public EntityWriteFailedException()
            : base("A database error has occurred - the writing of an entity to the database has failed.")
        { Name = "Dorriria Database Exception: Entity Write Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Entity write failed" database exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Write Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public EntityWriteFailedException(string Message)
            : base(Message) { Name = "Dorriria Database Exception: Entity Write Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria entity write failed exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Write Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public EntityWriteFailedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception: Entity Write Failed"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected EntityWriteFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific database errors caused by an unsuccessful entity database read.
    /// <para>
    /// Inherits from DatabaseException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific database errors caused by an unsuccessful entity database read.
    /// </para>
    /// </summary>
    [Serializable]
    public class EntityReadFailedException : DatabaseException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Read Failed".
        /// </para>
        /// </summary>
        public EntityReadFailedException()
            : base("A database error has occurred - the reading of an entity from the database has failed.")
        { Name = "Dorriria Database Exception: Entity Read Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Entity read failed" database exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Read Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public EntityReadFailedException(string Message)
            : base(Message) { Name = "Dorriria Database Exception: Entity Read Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria entity read failed exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Entity Read Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public EntityReadFailedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception: Entity Read Failed"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected EntityReadFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific database errors caused by mismatched types.
    /// <para>
    /// Inherits from DatabaseException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific database errors caused by mismatched types or type casting errors.
    /// </para>
    /// </summary>
    [Serializable]
    public class TypeMismatchException : DatabaseException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Type Mismatch".
        /// </para>
        /// </summary>
        public TypeMismatchException()
            : base("A database error has occurred - a type mismatch has occurred with a database entity.")
        { Name = "Dorriria Database Exception: Type Mismatch"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Type mismatch" database exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Type Mismatch".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public TypeMismatchException(string Message)
            : base(Message) { Name = "Dorriria Database Exception: Type Mismatch"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria database exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Database Exception: Type Mismatch".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public TypeMismatchException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Database Exception: Type Mismatch"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected TypeMismatchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific nesting errors caused by not saving a nesting file.
    /// <para>
    /// Inherits from NestingException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific nesting errors caused by attempting to save a nesting file operation without specifying an output file name.
    /// </para>
    /// </summary>
    [Serializable]
    public class OutputFileNotSpecifiedException : NestingException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception: No Nesting File Output Path".
        /// </para>
        /// </summary>
        public OutputFileNotSpecifiedException()
            : base("A nesting error has occurred - a nesting file commit attempt was made without specifying an output file path.")
        { Name = "Dorriria Nesting Exception: No Nesting File Output Path"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Output file not specified" nesting exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception: No Nesting File Output Path".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public OutputFileNotSpecifiedException(string Message)
            : base(Message) { Name = "Dorriria Nesting Exception: No Nesting File Output Path"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria nesting exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Nesting Exception: No Nesting File Output Path".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public OutputFileNotSpecifiedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Nesting Exception: No Nesting File Output Path"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected OutputFileNotSpecifiedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific group errors caused by an invalid group ID.
    /// <para>
    /// Inherits from GroupException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific group errors caused by a given group ID not being found.
    /// </para>
    /// </summary>
    [Serializable]
    public class InvalidGroupIDException : GroupException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception: ID Not Found".
        /// </para>
        /// </summary>
        public InvalidGroupIDException()
            : base("A group error has occurred - a given group's ID could not be found.")
        { Name = "Dorriria Groups Exception: ID Not Found"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "ID not found" group exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception: ID Not Found".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public InvalidGroupIDException(string Message)
            : base(Message) { Name = "Dorriria Groups Exception: ID Not Found"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria group exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Groups Exception: ID Not Found".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidGroupIDException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Groups Exception: ID Not Found"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected InvalidGroupIDException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific solids errors caused by trying to use solids modeling functions when the solids modeling library is not installed.
    /// <para>
    /// Inherits from SolidException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific solids modeling errors caused by attempting to perform solids modeling functions when solids are not installed for the current instance of Dorriria.
    /// </para>
    /// </summary>
    [Serializable]
    public class SolidsNotAllowedException : SolidException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception: Solid Support Not Installed".
        /// </para>
        /// </summary>
        public SolidsNotAllowedException()
            : base("A solids error has occurred - solids not installed on the current instance of Dorriria.")
        { Name = "Dorriria Solids Exception: Solid Support Not Installed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Solids not allowed" solid modeling exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception: Solid Support Not Installed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public SolidsNotAllowedException(string Message)
            : base(Message) { Name = "Dorriria Solids Exception: Solid Support Not Installed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria solids exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Solids Exception: Solid Support Not Installed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public SolidsNotAllowedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Solids Exception: Solid Support Not Installed"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected SolidsNotAllowedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific IO errors caused by a null value for a parameter object needed to pass to an editing dialog.
    /// <para>
    /// Inherits from DorririaIOException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific IO errors caused by null value for a parameter object that is subsequently passed to an editing dialog.
    /// </para>
    /// </summary>
    [Serializable]
    public class NullParameterEditingDialogException : DorririaIOException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria IO Exception: Null Parameter Object in Editing Dialog".
        /// </para>
        /// </summary>
        public NullParameterEditingDialogException()
            : base("An IO error has occurred - an attempt was made to launch an editing dialog with a null parameter object.")
        { Name = "Dorriria IO Exception: Null Parameter Object in Editing Dialog"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Null parameter object in editing dialog" IO exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria IO Exception: Null Parameter Object in Editing Dialog".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public NullParameterEditingDialogException(string Message)
            : base(Message) { Name = "Dorriria IO Exception: Null Parameter Object in Editing Dialog"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria IO exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria IO Exception: Null Parameter Object in Editing Dialog".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public NullParameterEditingDialogException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria IO Exception: Null Parameter Object in Editing Dialog"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected NullParameterEditingDialogException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific math errors caused by accessing an invalid array index.
    /// <para>
    /// Inherits from MathException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific math errors caused by an attempt to access an invalid index in an array.
    /// </para>
    /// </summary>
    [Serializable]
    public class InvalidArrayIndexException : MathException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception: Invalid Array Index".
        /// </para>
        /// </summary>
        public InvalidArrayIndexException()
            : base("A math error has occurred - an attempt to access an invalid array index was made.")
        { Name = "Dorriria Math Exception: Invalid Array Index"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Invalid array index" math exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception: Invalid Array Index".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public InvalidArrayIndexException(string Message)
            : base(Message) { Name = "Dorriria Math Exception: Invalid Array Index"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria math exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Math Exception: Invalid Array Index".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidArrayIndexException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Math Exception: Invalid Array Index"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected InvalidArrayIndexException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific operation errors caused by trying to use a 2D contour subtype in a 3D contour operation.
    /// <para>
    /// Inherits from OperationException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific operation errors caused by attempting to use 2D contour subtypes in 3D contour operations.
    /// </para>
    /// </summary>
    [Serializable]
    public class Contour2DSubtypeException : OperationException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry".
        /// </para>
        /// </summary>
        public Contour2DSubtypeException()
            : base("A toolpath operation error has occurred - a 2D contour subtype cannot be used in a contour operation with 3D chain geometry.")
        { Name = "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "2D subtype in 3D geometry" operation exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public Contour2DSubtypeException(string Message)
            : base(Message) { Name = "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria operation exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public Contour2DSubtypeException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Operation Exception: No 2D Subtypes in Contours With 3D Geometry"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected Contour2DSubtypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific operation errors caused by trying to use a 3D contour subtype in a 2D contour operation.
    /// <para>
    /// Inherits from OperationException and encapsulates exception information that is thrown by methods in the Dorriria API that deal with specific operation errors caused by attempting to use 3D contour subtypes in 2D contour operations.
    /// </para>
    /// </summary>
    [Serializable]
    public class Contour3DSubtypeException : OperationException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry".
        /// </para>
        /// </summary>
        public Contour3DSubtypeException()
            : base("A toolpath operation error has occurred - a 3D contour subtype cannot be used in a contour operation with 2D chain geometry.")
        { Name = "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "3D subtype in 2D geometry" operation exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public Contour3DSubtypeException(string Message)
            : base(Message) { Name = "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria operation exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public Contour3DSubtypeException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria Operation Exception: No 3D Subtypes in Contours With 2D Geometry"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected Contour3DSubtypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific Dorriria system errors caused by the Dorriria API free library operation failing.
    /// <para>
    /// Inherits from DorririaSystemException and encapsulates exception information that is thrown to methods in the Dorriria API that deal with specific Dorriria system errors caused by the Dorriria API free library operation failing.
    /// </para>
    /// </summary>
    [Serializable]
    public class LibraryFreeFailedException : DorririaSystemException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: Library Free Failed".
        /// </para>
        /// </summary>
        public LibraryFreeFailedException()
            : base("A Dorriria system error has occurred - an attempt to free a library failed.")
        { Name = "Dorriria System Error Exception: Library Free Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "Library free failed" Dorriria system exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: Library Free Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public LibraryFreeFailedException(string Message)
            : base(Message) { Name = "Dorriria System Error Exception: Library Free Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria system exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: Library Free Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public LibraryFreeFailedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria System Error Exception: Library Free Failed"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected LibraryFreeFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// An exception to handle specific Dorriria system errors caused by a failed internal Dorriria library string utility function (problems in copying, concatenating, or freeing strings).
    /// <para>
    /// Inherits from DorririaSystemException and encapsulates exception information that is thrown to methods in the Dorriria API that deal with specific Dorriria system errors caused by internal string utility functions used in the Dorriria API results in an exception.
    /// </para>
    /// </summary>
    [Serializable]
    public class StringUtilityFailedException : DorririaSystemException
    {
        /// <summary>
        /// Default constructor.
        /// <para>
        /// Initializes a new default instance of this exception, using a hard-coded message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: String Utility Function Failed".
        /// </para>
        /// </summary>
        public StringUtilityFailedException()
            : base("A Dorriria system error has occurred - a string utility function failed.")
        { Name = "Dorriria System Error Exception: String Utility Function Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the "String Utility Function Failed" Dorriria system exception, using a specified message.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: String Utility Function Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        public StringUtilityFailedException(string Message)
            : base(Message) { Name = "Dorriria System Error Exception: String Utility Function Failed"; }

        /// <summary>
        /// Constructor used to initialize an instance of the Dorriria system exception with the specified error message and inner exception information.
        /// <para>
        /// Initializes a new instance of this exception with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </para>
        /// <para>
        /// Initializes the name of this exception to "Dorriria System Error Exception: String Utility Function Failed".
        /// </para>
        /// </summary>
        /// <param name="Message">The message associated with the thrown exception.</param>
        /// <param name="InnerException">The exception that is the cause of the current exception. If the InnerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public StringUtilityFailedException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { Name = "Dorriria System Error Exception: String Utility Function Failed"; }

        /// <summary>
        /// Constructor needed for serialization, when the exception propagates from a remoting server to the client.
        /// <para>
        /// Initialize a new default instance of this exception with serialized data.
        /// </para>
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected StringUtilityFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
