using System;

namespace PhoenixDLL.Class
{
    /// <summary>
    /// Thrown when the user has not chosen an option; the default message asks the user to choose
    /// one.
    /// </summary>
    public class NotSelectedException : Exception
    {
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.NotSelectedException"/> class 
        /// </summary>
        public NotSelectedException()
            : base("Veuillez selectionner une option")
        { }
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.NotSelectedException"/> class 
        /// </summary>
        /// <param name="_Message">The message of the exception</param>
        public NotSelectedException(string _Message)
            : base(_Message)
        { }
    }
}
