/*
 * Exception that keeps its message and inner exception in its own fields instead of passing them
 * to the base Exception; the parameterless constructor stores an empty message.
 */
using System;

namespace GarriNix.StickAnalyzerForCan.Utility.Converter
{
    internal class HexConverterException : Exception
    {
        string message;
        Exception innerException;

        public HexConverterException()
        {
            this.message = string.Empty;
            this.innerException = null;
        }

        public HexConverterException(string message)
        {
            this.message = message;
            this.innerException = null;
        }

        public HexConverterException(string message, Exception innerException)
        {
            this.message = message;
            this.innerException = innerException;
        }

        public override string Message
        {
            get { return message; }
        }

        /// <summary>
        /// Not an override: code holding this object as Exception reads the base property, which
        /// stays null here.
        /// </summary>
        public Exception InnerException
        {
            get { return innerException; }
        }
    }
}
