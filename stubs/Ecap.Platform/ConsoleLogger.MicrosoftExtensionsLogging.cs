// The console logger for validators that ask for a Microsoft.Extensions.Logging ILogger<T> (family SG): writes each
// entry to Console.Error; the host closes it over the validator's T.
using System;
using Microsoft.Extensions.Logging;

namespace Ecap.Platform
{
    public class ConsoleLogger<T> : ConsoleLogger, ILogger<T>
    {
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)}");
        }
    }
}
