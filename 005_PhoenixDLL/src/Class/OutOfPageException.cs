using System;

namespace PhoenixDLL.Class
{
    /// <summary>
    /// Thrown when a remark in the prescription list is too long to fit on a printed page, as the
    /// default message says.
    /// </summary>
    public class OutOfPageException : Exception
    {
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.OutOfPageException"/> class 
        /// </summary>
        public OutOfPageException()
            : base("Au moins une remarque de la liste de prescription est trop longue et ne peut être imprimée!")
        { }
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.OutOfPageException"/> class 
        /// </summary>
        /// <param name="_Message">The message of the exception</param>
        public OutOfPageException(string _Message)
            : base(_Message)
        { }
    }
}
