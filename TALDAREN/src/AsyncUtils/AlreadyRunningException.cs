/*
 * Exception signalling that an asynchronous operation is already running.
 */
using System;

namespace TALDAREN.AsyncUtils
{
    public class AlreadyRunningException : ApplicationException {
        public AlreadyRunningException() : base("Asynchronous operation already running") {
        }
    }
 

}
