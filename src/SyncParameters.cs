/*
 * Holds the account name and FTP settings returned by the configuration endpoint. MainViewModel
 * deserializes the JSON response into this class and passes it to the FTP client and the sync
 * classes. The JsonProperty attributes map the camel-case JSON keys onto these properties.
 */
using Newtonsoft.Json;

namespace MeetRegister
{
    public class SyncParameters
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "uploadInterval")]
        public int UploadInterval { get; set; }

        [JsonProperty(PropertyName = "ftpUsername")]
        public string FTPUsername { get; set; }

        [JsonProperty(PropertyName = "ftpServer")]
        public string FTPServer { get; set; }

        [JsonProperty(PropertyName = "ftpPassword")]
        public string FTPPassword { get; set; }

        [JsonProperty(PropertyName = "ftpPort")]
        public int FTPPort { get; set; }

        [JsonProperty(PropertyName = "ftpFolder")]
        public string FTPFolder { get; set; }
    }
}
