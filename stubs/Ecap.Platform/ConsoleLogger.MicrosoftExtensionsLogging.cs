// The console logger joined to the logger contract of Microsoft.Extensions.Logging (a real package), which validators of
// framework family DG take as ILogger<TValidator>: ConsoleLogger<T> is the console logger of that category.
using System;
using Microsoft.Extensions.Logging;

namespace Ecap.Platform
{
    public partial class ConsoleLogger : ILogger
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

    public class ConsoleLogger<T> : ConsoleLogger, ILogger<T>
    {
    }
}
