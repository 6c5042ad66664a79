/*
 * Helpers for scraping movie data: they fetch pages, pull text between markers or from regex
 * groups, strip HTML tags, and turn rating, runtime and plot text into display strings. The
 * network helpers swallow every exception and return "" or false instead. Extract is the building
 * block that StripHTML uses to find tags. TrimPlot in turn relies on StripHTML. SearchLanguage
 * picks the language from settings, or from the UI culture when that setting is off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Web;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
namespace Dune_Explorer.Class
{
    static class mUtils
    {
        public static string SearchLanguage
        {
            get
            {
                if (Dune_Explorer.Properties.Settings.Default.UseSearchLanguage)
                {
                    return Dune_Explorer.Properties.Settings.Default.SearchLanguage;
                }
                else
                {
                    // Gives the two-letter code of the current thread's UI culture, for example
                    // "fr" under French.
                    return System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
            }
        }

        public static string URLGet(string sUrl, WebProxy oProxy, Encoding oEncoding)
        {
            // An empty referer means no Referer header is added.
            return URLGet(sUrl, oProxy, oEncoding, "");
        }

        public static string URLGet(string sUrl, WebProxy oProxy, Encoding oEncoding, string sReferer)
        {
            
            WebClient oWc = new WebClient();
            string sRes = "";
            try
            {
               oWc.Proxy = oProxy;
               oWc.Encoding = oEncoding;
               oWc.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/5.0 (Windows; U; Windows NT 5.1; fr; rv:1.9.1.8) Gecko/20100202 Firefox/3.5.8 (.NET CLR 3.5.30729)"); //IE have a specific UserAgent
               oWc.Headers.Add(HttpRequestHeader.Accept, "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8");
               if (!String.IsNullOrEmpty(sReferer))
               {
                   oWc.Headers.Add(HttpRequestHeader.Referer, sReferer);
               }
               // Any failure, such as a bad URL, a network error or an HTTP error status, leaves
               // sRes as "". Callers therefore cannot tell a failed download from an empty page.
               sRes = oWc.DownloadString(sUrl);
            }
            catch (Exception)
            {
            }
            return sRes;
        }

        public static bool URLFileExists(string sUrl)
        {
            bool b = false;
            if (!String.IsNullOrEmpty(sUrl))
            {
                try
                {
                    // For HTTP URLs, error status codes make GetResponse throw, so they yield
                    // false just like unreachable hosts.
                    System.Net.WebResponse wresp = System.Net.WebRequest.Create(sUrl).GetResponse();
                    wresp.Close();
                    b = true;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                b = false;
            }
            return b;
        }

        public static string StripHTML(string sHTML)
        {
            string sSource = sHTML;
           
            //Removes all tags from HTML
            string sOpenTag = "";
            // Line breaks and tabs become spaces first, so the only newlines in the result come
            // from br tags.
            sSource = sSource.Replace("\n", " ");   //RemoveLF
            sSource = sSource.Replace("\r", " ");   //RemoveCR
            sSource = sSource.Replace("\t", " ");

            if (sHTML != "")
            {
                do
                {
                    if (sOpenTag != "")
                    {
                        if (sOpenTag.ToLower() == "br" ||
                            sOpenTag.ToLower() == "br/" ||
                            sOpenTag.ToLower() == "br /")
                        {
                            sSource = sSource.Replace("<" + sOpenTag + ">", "\n");
                        }
                        else
                        {
                            sSource = sSource.Replace("<" + sOpenTag + ">", "");
                        }
                    }
                    // Each pass takes the text between the first "<" and the next ">", and the
                    // next pass replaces every identical tag at once. For example, "a<b>x</b>"
                    // loses "<b>" and then "</b>", giving "ax". The loop stops when no such pair
                    // is left, and also on an empty "<>".
                    sOpenTag = Extract(sSource, "<", ">");
                }
                while (sOpenTag != "");
            }
            return sSource;
        }

        public static string Extract(string sSource, string sBegin, string sEnd)
        {
            int iEnd = 0;
            // This overload throws away the end position.
            return Extract(sSource, sBegin, sEnd, ref iEnd);
        }

        public static string Extract(string sSource, string sBegin, string sEnd, ref int iEnd)
        {
            string sRes = "";
            if (sSource.Contains(sBegin))
            {
                // Only the first sBegin counts, and sEnd is searched only after it. For example,
                // Extract("a<b>c", "<", ">") returns "b", and iEnd is 4, just past the ">".
                int iIndex = sSource.IndexOf(sBegin) + sBegin.Length;
                // When sEnd does not follow sBegin, the result is "" and iEnd keeps its incoming
                // value.
                if (sSource.Substring(iIndex).Contains(sEnd))
                {
                    sRes = sSource.Substring(iIndex, sSource.Substring(iIndex).IndexOf(sEnd));
                    iEnd = iIndex + sRes.Length + sEnd.Length;
                }
            }
            return sRes;
        }

        public static string TransformRating(String sRating, float iRatio)
        {
            string sResult = "0";
            // A decimal comma becomes a dot, read the same under every culture. Unparsable input
            // gives "0".
            sRating = sRating.Replace(",", ".");
            float fRating;
            if (float.TryParse(sRating, NumberStyles.Float, CultureInfo.InvariantCulture, out fRating))
            {
                // "7.5" or "7,5" with ratio 10 gives "75".
                sResult = (fRating * iRatio).ToString();
            }
            return sResult;
        }

        public static string TransformRuntime(String sRuntime)
        {
            string sA;
            int iResult = 0;

            // Splitting on the characters 'm', 'i' and 'n' keeps whatever comes before the first
            // of any of them. So "1h30min" becomes "1h30" and "90 min" becomes "90 ".
            sRuntime = sRuntime.Split("min".ToCharArray())[0];
            sRuntime = sRuntime.Replace(" ", "").Replace(".", "");
            if (sRuntime.Contains("h"))
            {
                int y;
                sA = sRuntime.Split('h')[0];
                if (int.TryParse(sA, out y))
                {
                    // "1h30" gives 60 + 30 = 90. Non-numeric text around "h" counts as nothing.
                    iResult = y * 60;
                }
                // A trailing "h", as in "2h", leaves an empty minute part, which fails to parse
                // and adds nothing.
                sA = sRuntime.Split('h')[1];
                if (int.TryParse(sA, out y))
                {
                    iResult = iResult + y;
                }
            }
            else
            {
                int y;
                if (sRuntime != "")
                {
                    if (int.TryParse(sRuntime, out y))
                    {
                        iResult = iResult + y;
                    }
                }
            }

            // The "#" format prints nothing for zero, so unparsable or zero input returns ""
            // rather than "0".
            return iResult.ToString("#");
        }

        public static string TrimPlot(string sPlot)
        {
            int iMaxLength = 724;
            return TrimPlot(sPlot, iMaxLength);
        }

        public static string TrimPlot(string sPlot, int iMaxLength)
        {
            // Each pass turns a run of n spaces into ceil(n/2), so eight passes reduce runs of up
            // to 256 spaces to one. Spaces that StripHTML later makes from line breaks and tabs
            // are not collapsed.
            for (int i = 0; i <= 7; i++)
            {
                sPlot = sPlot.Replace("  ", " ");
            }
            sPlot = StripHTML(sPlot);

            string test = sPlot;
            int iIndex = 0;

            // The length is measured after tags are stripped. Text over the limit is cut and then
            // shortened to end at its last ".". For example, a 1000-character plot whose last dot
            // within 724 characters sits at index 700 gives 701 characters. With no dot past index
            // 0, " ..." is appended instead.
            if (test.Length > iMaxLength)
            {
                test = test.Substring(0, iMaxLength);
                iIndex = test.LastIndexOf(".");
                if (iIndex > 0)
                {
                    test = test.Substring(0, iIndex) + ".";

                }
                else
                {
                    test = test + " ...";
                }
            }
            return test;
        }

        public static string GetRegexResult(string sSource, string sPattern)
        {
            return GetRegexResult(sSource, sPattern, "", 0, false);
        }

        public static string GetRegexResult(string sSource, string sPattern, bool bMultipleResults)
        {
            return GetRegexResult(sSource, sPattern, "", 0, bMultipleResults);
        }

        public static string GetRegexResult(string sSource, string sPattern, string sDefault)
        {
            return GetRegexResult(sSource, sPattern, sDefault, 0, false);
        }
        /// <summary>
        /// Only capture group 1 is used. A single result comes from match iIndex, and an index past
        /// the last match throws ArgumentOutOfRangeException. In multiple mode every match's group
        /// 1 is joined with ", ", so matches "A" and "B" give "A, B". sDefault is returned for an
        /// empty pattern, no match, or an empty result.
        /// </summary>
        public static string GetRegexResult(string sSource, string sPattern, string sDefault, int iIndex, bool bMultipleResults)
        {
            string sRes = sDefault;
            if (sPattern != "")
            {
                Regex oReg = new Regex(sPattern);
                string sSearchResult = "";

                if (oReg.IsMatch(sSource))
                {
                    if (!bMultipleResults)
                    {
                        sSearchResult = oReg.Matches(sSource)[iIndex].Groups[1].Value;
                    }
                    else
                    {
                        for (int iMatch = 0; iMatch <= oReg.Matches(sSource).Count - 1; iMatch++)
                        {
                            sSearchResult = sSearchResult + oReg.Matches(sSource)[iMatch].Groups[1].Value + ", ";
                        }
                        if (sSearchResult.Length > 2)
                        {
                            sSearchResult = sSearchResult.Remove(sSearchResult.Length - 2);
                        }
                    }
                    if (sSearchResult != "")
                    {
                        sRes = sSearchResult;
                    }
                }
            }
            return sRes;
        }
    }
}
