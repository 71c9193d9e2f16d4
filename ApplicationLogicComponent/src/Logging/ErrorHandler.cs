using System;
using System.Diagnostics;

namespace ApplicationLogicComponent.Logging
{
    /// <summary>
    /// Records the errors that the controllers catch. Each entry goes to the trace listeners and to
    /// the standard error stream.
    /// </summary>
    public class ErrorHandler
    {
        #region Methods
        /// <summary>
        /// Writes the method name, the object name and the exception as one entry.
        /// </summary>
        public void LogError(string methodName, string objectName, Exception error)
        {
            string message = String.Format("{0:u} {1}.{2}: {3}", DateTime.Now, objectName, methodName, error);
            Trace.WriteLine(message);
            Console.Error.WriteLine(message);
        }
        #endregion
    }
}
