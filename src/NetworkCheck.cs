/*
 * Probes the internet by fetching the start of a web page over HTTP and then picks an error popup.
 * An empty result means the request failed and shows a connection error. A reply with the expected
 * marker means the connection works, so the missing ad is reported instead. Either popup hides
 * itself after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.UI;

public class NetworkCheck : MonoBehaviour
{
    public Text ErrorText;
    public Text Errorinfo;
    public GameObject errorUI ;
    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                // Only status codes from 200 to 298 count as success; any other code leaves html
                // empty.
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document
                        char[] cs = new char[80];
                        // A single read of at most 80 characters is enough to look for the marker
                        // without downloading the whole page.
                        reader.Read(cs, 0, cs.Length);
                        foreach(char ch in cs)
                        {
                            html +=ch;
                        }
                   }
                }
            }
        }
        catch
        {
            // Any exception, from the request itself or from a non-success status that GetResponse
            // throws, is reported as an empty string, which checkConnection treats as no internet.
            return string.Empty;
        }
        return html;
    }
     public void checkConnection()
    {
        string HtmlText = GetHtmlFromUri("http://google.com");
        // Any reply that is neither empty nor contains the marker shows no popup at all.
        if (HtmlText == string.Empty)
        {
            //No Internet
   
            Debug.Log("Connection Not Found");
             errorUI.SetActive(true);
             ErrorText.fontSize = 32;
            ErrorText.text="Connection error";
            Errorinfo.text="No Internet Connection found!";
                     
            // The popup is closed again after a delay, so the player does not have to dismiss it.
            StartCoroutine(disableUI());

        }
        else if (HtmlText.Contains("schema.org/WebPage"))
        {
            //Internet is available, so the ad itself is not ready
            
            errorUI.SetActive(true);
            Debug.Log("no ads avialable");
             ErrorText.text="Ad error";
            Errorinfo.text="No ads Found!. Please Check After  Sometime.";
             StartCoroutine(disableUI());
            Debug.Log("Connection Found");
        }
    }
    IEnumerator disableUI()
    {
        // WaitForSeconds uses scaled time, so the popup stays up while the time scale is 0.
        yield return new WaitForSeconds(2f);
        errorUI.SetActive(false);
    }
}
