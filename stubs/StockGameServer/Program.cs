// Stand-in for the game's own server (SOAP at /TheStockGameService.svc) and replacement for the market-data
// web services, on http://localhost:5081 (--urls to change).
namespace StockGameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerHost.Build(args).Run();
        }
    }
}
