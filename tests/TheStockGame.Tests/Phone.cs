using System.Windows;
using Microsoft.AspNetCore.Builder;
using Microsoft.Phone.Controls;
using TheStockGame;
using WindowsPhone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TheStockGame.Tests
{
    /// <summary>The server stand-in on the address of the app's ServiceReferences.ClientConfig, for the whole run.</summary>
    public sealed class ServerFixture : IDisposable
    {
        private static WebApplication server;

        public ServerFixture()
        {
            server = StockGameServer.ServerHost.Start(StockGameServer.ServerHost.DefaultUrl);
        }

        /// <summary>Runs the action while the server cannot be reached, then starts it again.</summary>
        public static void WhileDown(Action action)
        {
            StockGameServer.ServerHost.Stop(server);
            try
            {
                action();
            }
            finally
            {
                server = StockGameServer.ServerHost.Start(StockGameServer.ServerHost.DefaultUrl);
            }
        }

        public void Dispose()
        {
            StockGameServer.ServerHost.Stop(server);
        }
    }

    [CollectionDefinition("app")]
    public sealed class AppCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>Starts the app as the phone does and drives it, on the test's thread.</summary>
    public static class Phone
    {
        private static int names;

        /// <summary>A player name no other test uses (the server keeps its players for the whole run).</summary>
        public static string NewName(string prefix)
        {
            return prefix + Environment.ProcessId % 1000 + "x" + Interlocked.Increment(ref names);
        }

        /// <summary>Starts the app on the settings in <paramref name="storage"/> (a new empty folder when null).</summary>
        public static string Start(string storage = null)
        {
            Device.Reset();
            storage = storage ?? Directory.CreateTempSubdirectory("stockgame").FullName;
            Device.StorageFolder = storage;
            App app = new App();
            Device.Launch();
            app.GetRootFrame().Navigate(new Uri("/GamePages.xaml", UriKind.Relative));
            Idle();
            return storage;
        }

        public static void Idle()
        {
            Assert.True(Device.RunUntilIdle(TimeSpan.FromSeconds(30)), "the app still waits for a call");
        }

        public static PhoneApplicationPage Page
        {
            get { return (PhoneApplicationPage)Device.RootFrame.Content; }
        }

        public static T Find<T>(string name)
        {
            return (T)Page.FindName(name);
        }

        public static void Click(string button)
        {
            Assert.True(Device.Click(Find<System.Windows.Controls.Button>(button)));
            Idle();
        }

        public static void Type(string box, string text)
        {
            object element = Page.FindName(box);
            if (element is System.Windows.Controls.PasswordBox)
            {
                ((System.Windows.Controls.PasswordBox)element).Password = text;
            }
            else
            {
                ((System.Windows.Controls.TextBox)element).Text = text;
            }
        }

        public static string LastMessage()
        {
            return Device.MessageBoxes.Count == 0 ? null : Device.MessageBoxes[Device.MessageBoxes.Count - 1].Text;
        }

        /// <summary>Opens an account through the create-account page and returns its name.</summary>
        public static string CreateAccount(string email = "")
        {
            string name = NewName("p");
            Type("UsernameBox", name);
            Type("PasswordBox", "secret1");
            Type("ConfirmPasswordBox", "secret1");
            Type("EmailBox", email);
            Click("SubmitButton");
            return name;
        }
    }
}
