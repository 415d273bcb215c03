using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SpaceKitty.Helpers
{
    class CouponRequest<T>: IDisposable
    {
        public HttpClient Client;

        public HttpRequestMessage LastRequest;

        protected CancellationTokenSource CancelToken;

        public CouponRequest()
        {                             
            Client = new HttpClient();
            CancelToken = new CancellationTokenSource();
        }
        public async Task<T> SendAsync(string url)
        {                
            var request = new HttpRequestMessage(HttpMethod.Get, new Uri(url));

            return await SendAsync(request);                
        }           

        public async Task<T> SendAsync(HttpRequestMessage request)
	    {
            try
            {
                LastRequest = request;
                // One token source serves every call, so after CancelRequest each later send on
                // this instance fails at once and returns default.
                var response = await Client.SendAsync(request, CancelToken.Token);
                // The status code is never checked, so an error reply's body is still parsed as T.
                var responseContent = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<T>(responseContent);                
            }
            catch (Exception)
            {
                // Any failure, cancellation included, ends here. An empty string makes the
                // deserializer return default(T), which is null for a class type.
                return JsonConvert.DeserializeObject<T>(string.Empty);                
            }
	    }

        public void Dispose()
        {
            CancelRequest();
            Client.Dispose();
        }

        public void CancelRequest()
        {
            if (!CancelToken.Token.CanBeCanceled) return;

            try
            {
                // Cancelling also ends any request still in flight.
                CancelToken.Cancel();
            }
            catch
            {                                
            }                        
        }        
    }
}
