/*
 * Loads images from URLs on background threads and keeps them in one static dictionary keyed by
 * URL, guarded by a single lock. GetImage returns at once. The first request for a URL stores an
 * empty entry and starts a download, and the image becomes available only when DownloadImage fills
 * that entry and raises OnImageLoaded with the URL. ClearTemp disposes and drops every entry
 * marked CacheTypes.Temp. A download that finishes after its entry is gone keeps nothing and
 * raises no event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Cache;
using System.Net;
using SolbeRia.Languages;

namespace SolbeRia.Art
{
    /// <summary>
    /// Pairs an image with its cache type; Image stays null until a download stores it.
    /// </summary>
    class ImageCacheItem
    {
        public HCImage Image;
        public CacheTypes Type;

        public ImageCacheItem(HCImage NewImage, CacheTypes NewType)
        {
            Image = NewImage;
            Type = NewType;
        }
    }

    public class ImageCache
    {
        private static Dictionary<String, ImageCacheItem> MyImages = new Dictionary<string, ImageCacheItem>();
        private static readonly object MyLock = new object();

        public static HCForm UIForm;

        /// <summary>
        /// Returns null both while a download is pending and after one has failed, because a
        /// failure leaves the empty entry in place and nothing retries it. Callers should ask again
        /// after OnImageLoaded fires for that URL. The entry is added before the thread starts, so
        /// repeated calls start at most one download while it exists.
        /// </summary>
        public static HCImage GetImage(String Url, CacheTypes NewType)
        {
            lock (MyLock)
            {
                if (MyImages.ContainsKey(Url))
                {
                    return MyImages[Url].Image;
                }
                else
                {
                    MyImages.Add(Url, new ImageCacheItem(null, NewType));
                    HCSafeThread.Start(new VObject(DownloadImage), Url);
                }
            }

            return null;
        }

        /// <summary>
        /// Runs on the thread started by GetImage. Timeout is in milliseconds, so a request waits
        /// up to 30 seconds.
        /// </summary>
        private static void DownloadImage(object OUrl)
        {
            String Url = (String)OUrl;

            try
            {
                HttpWebRequest Request = (HttpWebRequest)Tools.CreateWebRequest(Url);
                Request.AllowAutoRedirect = true;
                Request.UseDefaultCredentials = true;
                Request.Timeout = (30000);
                WebResponse Response = Request.GetResponse();
                HCImage NewImage;
                try
                {
                    NewImage = TSFromStream(Response.GetResponseStream());
                }
                finally
                {
                    Response.Close();
                }
                // ClearTemp may have removed the entry during the download, so only an entry that
                // still exists receives the image. The event is raised outside the lock, on this
                // download thread.
                bool Kept;
                lock (MyLock)
                {
                    Kept = MyImages.ContainsKey(Url);
                    if (Kept)
                    {
                        MyImages[Url].Image = NewImage;
                    }
                }
                if (Kept)
                {
                    if (OnImageLoaded != null)
                    {
                        OnImageLoaded(Url);
                    }
                }
                
            }
            catch (UriFormatException)
            {                
                // A malformed URL is reported with a localized message naming it, instead of the
                // raw exception.
                if (OnImageError != null)
                {
                    OnImageError(new Exception(Lang.Get("ErrorInvalidURL", Url)));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                if (OnImageError != null)
                {
                    OnImageError(e);
                }
            }
        }

        public static event VException OnImageError;
        public static event VString OnImageLoaded;

        private static HCImage TSFromStream(Object Stream)
        {

            return new HCImage((Stream)Stream);
        }


        /// <summary>
        /// Keys are gathered first and removed after the loop, because removing from a Dictionary
        /// while its enumerator runs can invalidate the enumerator.
        /// </summary>
        public static void ClearTemp()
        {
            lock (MyLock)
            {
                Dictionary<String, ImageCacheItem>.Enumerator E = MyImages.GetEnumerator();

                List<String> Temps = new List<string>();

                while (E.MoveNext())
                {
                    if (E.Current.Value.Type == CacheTypes.Temp)
                    {
                        Temps.Add(E.Current.Key);
                        if (E.Current.Value.Image != null)
                        {
                            E.Current.Value.Image.Dispose();
                            E.Current.Value.Image = null;
                        }
                    }
                }

                for (int i = 0; i < Temps.Count; i++)
                {
                    MyImages.Remove(Temps[i]);
                }
            }
        }
    }
}
