using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class StartTests
    {
        [Fact]
        public void FirstStartWithoutAccountOpensCreateUser()
        {
            Phone.Start();
            Assert.IsType<CreateUser>(Phone.Page);
            Assert.Contains(Device.Navigations, n => n.Contains("/CreateUser.xaml"));
        }
    }
}
