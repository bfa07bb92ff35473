/*
 * Sends HTTP requests to a stored base address joined with a per-call suffix, and returns the
 * response body read as UTF-8 text. Get reads the body of any response, including error-status
 * replies carried on a WebException. When no response arrives at all, Get falls back to
 * downloading with WebClient under TLS 1.2. Post, Put and Delete send the data as a UTF-8
 * form-encoded body, follow at most one redirect and return the reply text. Post and Delete return
 * error-status bodies, while Put lets the WebException propagate.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace GalneRa
{
    /// <summary>
    /// Class for rest client
    /// </summary>
    class RestClient
    {
        /// <summary>
        /// Set only from the constructor's string. Formatting and + concatenation render it as that
        /// text, and the fallback in Get casts it back to string.
        /// </summary>
        private object BaseUri;

		/// <summary>
		/// Constructor of the class
		/// </summary>
		/// <param name="baseUri">Base url</param>
		/// <returns>void</returns>
        public RestClient(string baseUri)
        {
            BaseUri = baseUri;
        }

        /// <summary>
        /// Get 
        /// </summary>
        /// <param name="uri">Query string</param>
        /// <returns>Rest response as string</returns>
        public string Get(string uri)
        {
            string content = string.Format("{0}{1}", BaseUri, uri);
            GC.Collect();
            System.Net.HttpWebRequest request;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(content);
            }
            catch
            {
                request = (HttpWebRequest)WebRequest.Create(content);
            }
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException we)
            {
                // A WebException for a 4xx or 5xx status still carries the server's reply, whose
                // body is read below like a success. A timeout or name-resolution failure leaves
                // this null.
                response = (HttpWebResponse)we.Response;
                if (response != null)
                {
                    Console.WriteLine("HTTP - " + response.StatusCode);
                    Console.WriteLine("DESC - " + response.StatusDescription);
                }
                else
                {
                    Console.WriteLine("NO HTTP RESPONSE RECEIVED!");
                }
                response = (HttpWebResponse)we.Response;

            }
            catch (Exception e)
            {
                // Any other exception leaves response null, which routes to the fallback below.
                Console.WriteLine(e.Message);
            }

            try
            {
                if (response != null)
                {
                    // Disposing the response closes its stream and releases the connection.
                    using (response)
                    using (var reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        content = reader.ReadToEnd();
                    }
                    request = null;
                }
                else
                {
                    // This setting is process-wide, so it also applies to every later request in
                    // the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            // Requests the base address alone, without the uri suffix. If this
                            // fails, content still holds the composed address.
                            content = client.DownloadString((string)BaseUri);
                            Console.WriteLine(content);
                        }
                    }
                    catch (WebException e)
                    {
                        Console.WriteLine("Exception was raised" + e.Message); 
                    }
                }
                return content;
            }
            catch
            {
                // An error while reading returns whatever content held at that moment.
                return content;
            }
        }

        /// <summary>
        /// Posts the form data to the base address itself and returns the reply text.
        /// </summary>
        public string MakeRequest(string data)
        {
            // An empty suffix sends the request to exactly the base address.
            return Post(data, "");
        }

		/// <summary>
		/// Post
		/// </summary>
		/// <param name="data">Data to write</param>
		/// <param name="uri">Query string</param>
		/// <returns>Rest response as string</returns>
        public string Post(string data, string uri)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUri + uri);

            byte[] dataBytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
            // ContentLength counts bytes, not characters; "é" is one character but two UTF-8
            // bytes.
            request.ContentLength = dataBytes.Length;
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";

            // With automatic redirects allowed and a limit of one, a second redirect raises a
            // WebException.
            request.MaximumAutomaticRedirections = 1;

            request.AllowAutoRedirect = true;

            // All headers must be set before the request stream is opened, and the body must be
            // written before GetResponse.
            var dataStream = request.GetRequestStream();
            dataStream.Write(dataBytes, 0, dataBytes.Length);
            dataStream.Close();

            HttpWebResponse result = null;
            try
            {
                result = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException we)
            {
                result = (HttpWebResponse)we.Response;
                // Rethrows only when there is no response, such as a network failure. An error
                // status falls through, so its body is returned as if the call succeeded.
                if (result == null) throw;
            }

            var reader = new StreamReader(result.GetResponseStream(), Encoding.UTF8);

            string resultString = reader.ReadToEnd();
            reader.Close();

            result.Close();

            return resultString;
        }

		/// <summary>
		/// Put
		/// </summary>
		/// <param name="data">Data to write</param>
		/// <param name="uri">Query string</param>
		/// <returns>Rest response as string</returns>
        public string Put(string data, string uri)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUri + uri);

            byte[] dataBytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
            request.Method = "PUT";
            request.ContentLength = dataBytes.Length;
            request.ContentType = "application/x-www-form-urlencoded";

            request.MaximumAutomaticRedirections = 1;

            request.AllowAutoRedirect = true;

            using (var dataStream = request.GetRequestStream())
            {
                dataStream.Write(dataBytes, 0, dataBytes.Length);
            }

            // A non-success status throws WebException out of this method, because unlike Post and
            // Delete there is no catch here.
            using (HttpWebResponse result = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(result.GetResponseStream(), Encoding.UTF8))
            {
                string resultString = reader.ReadToEnd();

                return resultString;
            }
        }

		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="data">Data to delete</param>
		/// <param name="uri">Query string</param>
		/// <returns>Rest response as string</returns>
        public string Delete(string data, string uri)
        {
            // Uses the same separator-free concatenation as Get.
            string content = BaseUri + uri;

            HttpWebRequest request;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(content);
            }
            catch
            {
                request = (HttpWebRequest)WebRequest.Create(content);
            }

            // An empty data string gives a ContentLength of 0.
            byte[] dataBytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
            request.ContentLength = dataBytes.Length;
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "DELETE";

            request.MaximumAutomaticRedirections = 1;

            request.AllowAutoRedirect = true;


            var dataStream = request.GetRequestStream();
            dataStream.Write(dataBytes, 0, dataBytes.Length);
            dataStream.Close();

            HttpWebResponse result = null;
            try
            {
                result = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException we)
            {
                result = (HttpWebResponse)we.Response;
                // As in Post, an error-status body is returned to the caller and only a missing
                // response is rethrown.
                if (result == null) throw;
                var readerError = new StreamReader(result.GetResponseStream(), true);
            }

            var reader = new StreamReader(result.GetResponseStream(), Encoding.UTF8);

            string resultString = reader.ReadToEnd();
            reader.Close();


            result.Close();

            return resultString;

        }
    }
}
