using Newtonsoft.Json;

namespace SpaceKitty.Helpers.Request.DataContract
{
    public class CouponResponse
    {
        /// <summary>
        /// Newtonsoft reads a byte array from a base64 JSON string.
        /// </summary>
        [JsonProperty("data")]
        public byte[] Data { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }
    }
}
