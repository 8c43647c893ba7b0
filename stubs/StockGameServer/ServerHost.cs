// Stand-in for the game's own server and the market-data web services: builds the one ASP.NET Core program
// that serves both, for Program.Main and for tests that start it in-process.
using SoapCore;

namespace StockGameServer
{
    public static class ServerHost
    {
        public const string DefaultUrl = "http://localhost:5081";

        /// <summary>
        /// Starts the servers on the url (e.g. http://localhost:5081), off the caller's synchronization context
        /// (the phone's UI thread does not run while it waits).
        /// </summary>
        public static WebApplication Start(string url)
        {
            WebApplication app = Build(new[] { "--urls", url });
            Task.Run(() => app.StartAsync()).Wait();
            return app;
        }

        /// <summary>
        /// Stops the servers started by Start.
        /// </summary>
        public static void Stop(WebApplication app)
        {
            Task.Run(async () =>
            {
                await app.StopAsync();
                await app.DisposeAsync();
            }).Wait();
        }

        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ApplicationName = typeof(ServerHost).Assembly.GetName().Name,
                ContentRootPath = AppContext.BaseDirectory,
            });
            if (builder.Configuration["urls"] == null)
            {
                builder.WebHost.UseUrls(DefaultUrl);
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<IGameService, TheStockGameService>();
            WebApplication app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IGameService>("/TheStockGameService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            MarketDataEndpoints.Map(app);
            return app;
        }
    }
}
