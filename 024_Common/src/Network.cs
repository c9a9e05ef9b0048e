/*
 * Reports network connectivity in two stages: a cheap check that any interface is up, then an HTTP
 * request to a public endpoint. It returns false if either stage fails.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace Common{
    public class Network {

        public static bool AmNetworked() {
            if (!NetworkInterface.GetIsNetworkAvailable()) {
                return false;
            }
            try {
                using (var client = new WebClient()) {
                    using (var stream = client.OpenRead("http://google.com/generate_204")) {
                        return true;
                    }
                }
            }
            catch {
                // Any exception from the request, such as a name lookup or connection failure,
                // counts as offline.
                return false;
            }
        }
    }
}
