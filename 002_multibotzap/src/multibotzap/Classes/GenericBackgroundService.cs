/*
 * Runs a repeating job in a hosted background loop until the stopping token is cancelled. Each
 * pass opens a fresh dependency-injection scope, resolves T from it, hands it to the subclass's
 * ExecuteServiceAsync, and disposes the scope before waiting the interval.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;

namespace multibotzap.Classes
{
    public abstract class GenericBackgroundService<T> : BackgroundService where T : class
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly TimeSpan _interval;
        private readonly System.Threading.CancellationToken _stoppingToken;

        private string nameClass = "GenericBackgroundService";

        protected GenericBackgroundService(IServiceProvider serviceProvider, TimeSpan interval, IHostApplicationLifetime appLifetime)
        {
            _serviceProvider = serviceProvider;
            _interval = interval;
            _stoppingToken = appLifetime.ApplicationStopping;

        }
        protected override async Task ExecuteAsync(System.Threading.CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    using (var scope = _serviceProvider.CreateScope())
                    {
                        // T must be registered with the container; otherwise GetRequiredService
                        // throws on each pass, and that error is logged like any other.
                        var service = scope.ServiceProvider.GetRequiredService<T>();
                        await ExecuteServiceAsync(service);
                    }
                }
                catch (Exception ex) when (!stoppingToken.IsCancellationRequested)
                {
                    // The filter logs only errors raised while the host is still running, and
                    // prints only the message; errors thrown after shutdown is requested leave
                    // ExecuteAsync.
                    Console.WriteLine($"{nameClass}: {ex.Message}");
                }

                // The wait starts after a pass ends, so a 5-second pass with a 10-second interval
                // starts passes 15 seconds apart.
                await Task.Delay(_interval, stoppingToken);
            }
        }

        protected abstract Task ExecuteServiceAsync(T service);
    }
}
