/*
 * Probes internet access by opening the configured check URL. It can also wait asynchronously
 * until that probe succeeds, notifying the user before the first probe and after each failed one.
 */
using MeetRegister.ViewModels.Utilities;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace MeetRegister.Core
{
    internal class CoreUtilities
    {
        public static async Task WaitUntilConnection(INotificator notificator)
        {
            notificator.Notify("Waiting connection to internet...", Types.NotificationType.Information);

            // There is no attempt limit: the loop waits 5 seconds between probes and ends only
            // once one succeeds.
            while (!await CheckForInternetConnection())
            {
                notificator.Notify("No internet connection... retrying in 5 seconds.", Types.NotificationType.Warning);
                await Task.Delay(TimeSpan.FromSeconds(5));
            }

            return;
        }

        public static async Task<bool> CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    await client.OpenReadTaskAsync(Properties.Settings.Default.ConnectionCheckUrl);
                    return true;
                }
            }
            catch
            {
                // Any exception, whatever its cause, is reported as no connection.
                return false;
            }
        }
    }
}
