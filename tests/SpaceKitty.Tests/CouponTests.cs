using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SpaceKitty.Screens.Popup;
using SpaceKitty.Server;
using Xunit;

namespace SpaceKitty.Tests
{
    public class CouponTests
    {
        [Fact]
        public async Task AKnownCodeComesBackWithItsCoinsAnUnknownOneWithoutAndNoServerWithNothing()
        {
            var screen = new CouponScreen();
            // DefaultProxy is process-wide, so it is saved here and restored in finally.
            var proxy = HttpClient.DefaultProxy;
            try
            {
                using (var server = new StubServer(new Dictionary<string, int> { { "KITTY1", 100 } }, 0, null, TextWriter.Null))
                {
                    server.Start();
                    // Requests that use the default proxy go through the local server.
                    HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    var known = await screen.CouponRequestAsync("KITTY1", "device");
                    Assert.True(known.Success);
                    // The password and salt that SendRequest passes.
                    Assert.Equal("KITTY1:100", CouponScreen.AES_Decrypt(known.Data, "COUPON_PASSWORD_PLACEHOLDER", "COUPON_SALT_PLACEHOLDER"));
                    // An unknown code still gets an answer, with Success false.
                    Assert.False((await screen.CouponRequestAsync("NOSUCH", "device")).Success);
                }
                // Once the server is disposed there is no answer at all: null, not a failed
                // result.
                Assert.Null(await screen.CouponRequestAsync("KITTY1", "device"));
            }
            finally
            {
                HttpClient.DefaultProxy = proxy;
            }
        }
    }
}
