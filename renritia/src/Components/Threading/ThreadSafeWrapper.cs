/*
 * Runs a delegate and catches any exception it throws, writing the message to the console and
 * returning the exception; returns null when the delegate finishes normally.
 */
using System;

namespace renritia.Components.Threading
{
    public static class ThreadSafeWrapper
    {
        public static Exception Wrap(ThreadSafeWrapperDelegate inDelegate)
        {
            Exception exception = null;

            try
            {
                inDelegate();
            }    
            catch(Exception e)
            {
                Console.WriteLine( e.Message );

                return e;
            }

            return exception;
        }
    }
}
