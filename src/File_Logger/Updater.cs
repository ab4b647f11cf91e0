/*
 * Checks a web page for a newer program version and downloads an update from the same host.
 * Callers set currentVersion before calling checkUpdate. checkUpdate reads a version file under
 * PAGE_URL, stores the extracted string in newVersion and reports the outcome as a StateCode.
 * getUpdate separately fetches newVersionURL, which must be set beforehand, and returns its bytes
 * or null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net; 

namespace File_Logger
{
    class Updater
    {
        /// <summary>
        /// Expected as three dot-separated integers such as "1.2.3"; any other shape makes
        /// checkUpdate return ERROR_NO_CURRENT_VERSION.
        /// </summary>
        public string currentVersion = "";
        public string newVersion = "";
        /// <summary>
        /// Relative path appended to PAGE_URL by getUpdate; checkUpdate never sets it.
        /// </summary>
        public string newVersionURL = "";

        // State codes
        public enum StateCode
        {
            APPLICATION_UP_TO_DATE = 0,
            NEW_VERSION_AVAILABLE = 1,
            ERROR_ACCESS_HOMEPAGE = 2,
            ERROR_NO_VER_FILE = 3,
            ERROR_VER_FILE = 4,
            ERROR_NO_CURRENT_VERSION = 5,
            ERROR_VERSION_FORMAT = 6
        }


        private const string PAGE_URL = "http://www.updates.example/";


        /// <summary>
        /// Returns the first failing check in this order: empty file URL, bad current version,
        /// download failure, missing markers, wrong part count, then non-numeric parts.
        /// </summary>
        public StateCode checkUpdate(string versionFileURL)
        {
            if(versionFileURL.Length <= 0)
                return StateCode.ERROR_NO_VER_FILE;
            
            // Get single values of current version from string (major version : minor version : release)
            string[] currentVersionStrings = null;
            char[] splitter = {'.'};
            try
            {
                // A null currentVersion throws here and is reported as ERROR_NO_CURRENT_VERSION.
                currentVersionStrings = currentVersion.Split(splitter);
            }
            catch
            {
                return StateCode.ERROR_NO_CURRENT_VERSION;
            }
            if (currentVersionStrings == null || currentVersionStrings.Length != 3)
                return StateCode.ERROR_NO_CURRENT_VERSION;


            // Get new version from web version file
            string pageString = "";
            try 
            {
                // Time is added to prevent proxy caching
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(PAGE_URL+ versionFileURL + "?" + DateTime.Now.ToString());
                // The timestamp query string and the bypass-cache policy together force a fresh
                // copy of the version file.
                request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.BypassCache);
                // Response and reader are closed also when reading throws
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                    pageString = sr.ReadToEnd();
            }
            catch
            {
                return StateCode.ERROR_ACCESS_HOMEPAGE;
            }          
            if (pageString == null || pageString.Length <= 0)
                return StateCode.ERROR_ACCESS_HOMEPAGE;
            
            // New version is between "<p>" and "</p>"
            int pStart = pageString.IndexOf("<p>");
            int pEnd = pageString.IndexOf("</p>");

            // Keeps the Substring length below non-negative; the extracted text starts three
            // characters after the start of "<p>" plus nine more.
            if (pStart < 0 || pEnd < 0 || pEnd - pStart - 3 - 9 < 0)
                return StateCode.ERROR_VERSION_FORMAT;

            // For example, "<p>" at index 0 and "</p>" at index 20 give a substring starting at 12
            // with length 8.
            pageString = pageString.Substring(pStart+3+9, pEnd-pStart-3-9);
            // Remove useless characters
            pageString = pageString.Replace(" ", "");
            pageString = pageString.Replace("\r", "");
            pageString = pageString.Replace("\n", "");

            // newVersion is stored before validation, so it can hold an unparsable string when an
            // error code is returned.
            newVersion = pageString;

            string[] newVersionSrings = null;
            try
            {
                newVersionSrings = pageString.Split(splitter);
            }
            catch
            {
                return StateCode.ERROR_VER_FILE;
            }
            if (newVersionSrings == null || newVersionSrings.Length != 3)
                return StateCode.ERROR_VER_FILE;


            // Just simple integer calculation made of current and new versions, each part below 1000
            try
            {
                // "1.2.3" becomes 1*1000000 + 2*1000 + 3 = 1002003, so "1.10.0" (1010000) ranks
                // above "1.9.9" (1009999).
                int iCurrentVersion = int.Parse(currentVersionStrings[0]) * 1000000 + int.Parse(currentVersionStrings[1]) * 1000 + int.Parse(currentVersionStrings[2]);
                int iNewVersion = int.Parse(newVersionSrings[0]) * 1000000 + int.Parse(newVersionSrings[1]) * 1000 + int.Parse(newVersionSrings[2]);
            
                if (iCurrentVersion < iNewVersion)
                    return StateCode.NEW_VERSION_AVAILABLE;
            }
            catch
            {
                return StateCode.ERROR_VERSION_FORMAT;
            }
            // Equal and older remote versions both count as up to date.
            return StateCode.APPLICATION_UP_TO_DATE;
        }


        /// <summary>
        /// Returns null on an empty newVersionURL or any network or read failure; otherwise returns
        /// exactly the downloaded bytes.
        /// </summary>
        public byte[] getUpdate()
        {

            // Starts with a 1,000,000-byte buffer that grows by doubling during the read loop.
            byte[] tempUpdate = new byte[1000000];
            
            if (newVersionURL.Length <= 0)
                return null;

            int index = 0;
            int readByte = 0;

            try 
            {
                // Cache must be disabled!
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(PAGE_URL + newVersionURL);               
                request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.BypassCache);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    do
                    {
                        // Reads one byte at a time until the stream signals its end with -1.
                        readByte = response.GetResponseStream().ReadByte();
                        if (readByte == -1)
                            break;

                        // Larger updates double the buffer instead of being cut off
                        if (index == tempUpdate.Length)
                            Array.Resize(ref tempUpdate, index * 2);
                        tempUpdate[index] = (byte)readByte;
                        index++;                  
                    }
                    while (readByte != -1);
                }
            }
            catch
            {
                return null;
            }

            // Copies only the filled part, so the result length equals the number of bytes
            // received.
            byte[] update = new byte[index];

            for (int i = 0; i < index; i++)
                update[i] = tempUpdate[i];

            return update;
            
        }

    }
}
