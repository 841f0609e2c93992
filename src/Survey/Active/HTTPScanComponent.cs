/*
 * Measures HTTP throughput against a given URL by POSTing to it and timing one direction of the
 * transfer. Download sends a small form body that asks for a response length, and it times only
 * the reading of the response body. Upload sends a body filled with random bytes and times only
 * the writing of the request. Both build their address through BuildUri, which adds a query value
 * unique to the call, and both reject a redirect by comparing the final response URI with the
 * requested one. Watch is shared by both methods and reset at the start of each, so one instance
 * times one transfer at a time.
 */
namespace NetSpot.Survey.Active {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Cache;
    using System.Text;

    public class HttpScanComponent {
        /// <summary>
        /// Each public method resets this shared timer before it starts, so time from an earlier
        /// call never carries over.
        /// </summary>
        private Stopwatch Watch;
        /// <summary>
        /// Supplies the random part of the unique query value built in BuildUri.
        /// </summary>
        private Random Prng;

        public HttpScanComponent() {
            Watch = new Stopwatch();
            Prng = new Random();
        }

        /// <summary>
        /// Returns size divided by the seconds spent reading the response; for example, size
        /// 8000000 read in 2 s gives 4000000. The argument checks sit outside the try, so their
        /// exceptions reach the caller without being logged.
        /// </summary>
        public Int64 Download(string url, Int64 size) {
            if (url == null) {
                throw new ArgumentNullException(nameof(url), "The value of the parameter is null.");
            }
            if (size <= 0) {
                throw new ArgumentOutOfRangeException(nameof(size), size, "The value of the parameter is out of range.");
            }
            Watch.Reset();
            HttpWebResponse response;
            TextReader reader;
            Uri uri;
            string requestPostString;
            byte[] requestContent;
            Int64 speed;
            try {
                uri = this.BuildUri(url);
                // The server is asked for size/8 with integer division, so size 100 gives
                // reqLen=12.
                requestPostString = string.Format("reqLen={0}", size / 8);
                requestContent = Encoding.UTF8.GetBytes(requestPostString);

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = (long)requestContent.Length;
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

                Stream requestStream = request.GetRequestStream();
                requestStream.Write(requestContent, 0, requestContent.Length);
                requestStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                // BuildUri added a unique query, so any redirect changes AbsoluteUri; the redirect
                // is then raised as RedirectException instead of being timed.
                if (!response.ResponseUri.AbsoluteUri.Equals(uri.AbsoluteUri)) {
                    throw new RedirectException(response.ResponseUri);
                }

                using (reader = new StreamReader(response.GetResponseStream())) {
                    // Only the body read is timed; connection setup and the POST above are not
                    // part of the measurement.
                    Watch.Start();
                    reader.ReadToEnd();
                    Watch.Stop();
                }

                speed = (Int64)(size / Watch.Elapsed.TotalSeconds);
            } catch (RedirectException) {
                throw;
            } catch (WebException) {
                throw;
            } catch (Exception exc) {
                Program.Debugger.Log(NetSpot.Core.Diagnostics.ImportanceType.Warning,
                                         exc, "Active scan error.");
                speed = 0;
            }
            return speed;
        }

        public Int64 Upload(string url, Int64 size) {
            if (url == null) {
                throw new ArgumentNullException(nameof(url), "The value of the parameter is null.");
            }
            if (size <= 0) {
                throw new ArgumentOutOfRangeException(nameof(size), size, "The value of the parameter is out of range.");
            }
            Watch.Reset();
            HttpWebResponse response;
            TextReader reader;
            Uri uri;
            string prefix;
            byte[] prefixBytes;
            byte[] content;
            Int64 speed;
            try {
                uri = this.BuildUri(url);
                prefix = "ulTS=";
                prefixBytes = Encoding.UTF8.GetBytes(prefix);
                // Body length is the prefix bytes plus size/8, so size 80 with the five-byte
                // prefix gives 15 bytes; random bytes fill the array and the prefix then
                // overwrites its start.
                content = new byte[prefixBytes.Length + (size / 8)];
                (new Random()).NextBytes(content);
                prefixBytes.CopyTo(content, 0);

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = content.Length;
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                // Timing spans opening the request stream through closing it, which is the sending
                // of the body; the response read below is outside the measurement.
                Watch.Start();
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(content, 0, content.Length);
                requestStream.Close();
                Watch.Stop();

                response = (HttpWebResponse)request.GetResponse();
                if (!response.ResponseUri.AbsoluteUri.Equals(uri.AbsoluteUri)) {
                    throw new RedirectException(response.ResponseUri);
                }

                using (reader = new StreamReader(response.GetResponseStream())) {
                    reader.ReadToEnd();
                }

                speed = (Int64)(size / Watch.Elapsed.TotalSeconds);
            } catch (RedirectException) {
                throw;
            } catch (WebException) {
                throw;
            } catch (Exception exc) {
                Program.Debugger.Log(NetSpot.Core.Diagnostics.ImportanceType.Warning,
                                         exc, "Active scan error.");
                speed = 0;
            }
            return speed;
        }

        /// <summary>
        /// Building the <see cref="Uri"/> structure with the cache avoiding part. 
        /// </summary>
        private Uri BuildUri(string url) {
            // Ticks modulo 1000 and a value below 1000 are joined as decimal text, so 42 and 7
            // give unique=427; setting Query replaces any query already present in url.
            long unqNum1 = DateTime.UtcNow.Ticks % 1000, unqNum2 = Prng.Next(1000);
            UriBuilder ub = new UriBuilder(url) {
                Query = string.Format("unique={0}{1}", unqNum1, unqNum2)
            };

            return ub.Uri;
        }
    }
}
