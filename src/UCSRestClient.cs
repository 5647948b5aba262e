using System;
using System.Net.Http;
using System.Threading.Tasks;

using lorrevia.com.Bridge.Rest;

namespace lorrevia.com.UCS.Rest
{
  /// <summary>REST client of the API; sends the owner CD, user CD and password as headers
  /// </summary>
  public class UCSRestClient : HttpClientBase, IDisposable
  {
    /// <summary>HTTP client with the host, timeout, proxy and credentials
    /// </summary>
    private readonly HttpClient m_HttpClient;

    /// <summary>Constructor
    /// </summary>
    /// <param name="inFQDN">host of the API</param>
    /// <param name="inPort">port of the API</param>
    /// <param name="inTimeoutMilliseconds">timeout of a request</param>
    /// <param name="inOwnerCD">owner CD</param>
    /// <param name="inUserCD">user CD</param>
    /// <param name="inPassword">password</param>
    public UCSRestClient(string inFQDN, int inPort, int inTimeoutMilliseconds, string inOwnerCD, string inUserCD, string inPassword)
    {
      m_HttpClient = new HttpClient(new HttpClientHandler { Proxy = WebProxy, UseProxy = WebProxy != null });
      m_HttpClient.BaseAddress = new UriBuilder(Uri.UriSchemeHttp, inFQDN, inPort).Uri;
      m_HttpClient.Timeout = TimeSpan.FromMilliseconds(inTimeoutMilliseconds);
      m_HttpClient.DefaultRequestHeaders.Add("X-UCS-OwnerCD", inOwnerCD);
      m_HttpClient.DefaultRequestHeaders.Add("X-UCS-UserCD", inUserCD);
      m_HttpClient.DefaultRequestHeaders.Add("X-UCS-Password", inPassword);
    }

    /// <summary>Sends a GET request
    /// </summary>
    /// <param name="inPath">path</param>
    /// <returns>the answer, whatever its status</returns>
    /// <exception cref="BRGRestException">no answer</exception>
    public UCSResultInfo Get(string inPath)
    {
      Uri lUri = new Uri(m_HttpClient.BaseAddress, inPath);
      try
      {
        // Run off the UI thread's context, so that waiting for the answer here cannot deadlock.
        return Task.Run(async () =>
        {
          using (HttpResponseMessage lResponse = await m_HttpClient.GetAsync(lUri))
          {
            return new UCSResultInfo(lResponse.StatusCode, await lResponse.Content.ReadAsStringAsync());
          }
        }).GetAwaiter().GetResult();
      }
      catch (HttpRequestException ex)
      {
        throw new BRGRestException("No answer from " + lUri + ": " + ex.GetBaseException().Message, ex);
      }
      catch (TaskCanceledException ex)
      {
        throw new BRGRestException("No answer from " + lUri + " within " + m_HttpClient.Timeout.TotalMilliseconds + " ms", ex);
      }
    }

    /// <summary>Releases the HTTP client
    /// </summary>
    public void Dispose()
    {
      m_HttpClient.Dispose();
    }
  }
}
