namespace Quanolor.Models
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    public class Methods
    {
        /// <summary>
        /// The web service's base address; both calls build their address from it.
        /// </summary>
        public static string ServisAdresi = "https://api.example";

        /// <summary>
        /// Returns the site address from the remote service, or the fallback address when the call
        /// throws or gets a non-success status.
        /// </summary>
        public async Task<string> Quanolor()
        {
            string sonuc = "https://portal.example/";
            try
            {
                string url = ServisAdresi + "/api/mobil/quanolor";
                using var httpClient = new HttpClient();
                using var response = await httpClient.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    string result = response.Content.ReadAsStringAsync().Result;
                    // The body must be a quoted JSON string; anything else throws, and an empty body
                    // or null gives null, both keeping the fallback.
                    sonuc = JsonConvert.DeserializeObject<string>(result) ?? sonuc;
                }
            }
            catch (Exception)
            {              
            }
            return sonuc;
        }

        public async Task<bool> QuanolorWebviewGoster()
        {
            // Any failure leaves false, which sends the user to the system browser.
            bool sonuc = false;
            try
            {
                string url = ServisAdresi + "/api/mobil/QuanolorWebviewGoster";
                using var httpClient = new HttpClient();
                using var response = await httpClient.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    string result = response.Content.ReadAsStringAsync().Result;
                    sonuc = JsonConvert.DeserializeObject<bool>(result);
                }
            }
            catch (Exception)
            {
            }
            return sonuc;
        }
    }
}
