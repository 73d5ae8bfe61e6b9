/*
 * Keeps two static registries: named images that are loaded from a type and location on first
 * request, and icons keyed by the Icons enum. Add registers a name once. Get loads and caches the
 * image through the private HCImageLink, and a missing name is logged and answered with null.
 * GetIconFromImage draws an icon's drawable into a 32 by 32 image and wraps it as an HCIcon. It
 * stores the result in the same table that AddIcon and GetIcon use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolbeRia.Art
{
    public class ImageManager
    {
        static Dictionary<String, HCImageLink> MyImages = new Dictionary<string, HCImageLink>();
        static Dictionary<Icons, HCIcon> MyIcons = new Dictionary<Icons, HCIcon>();

        public static Boolean Contains(String NewId)
        {
            return MyImages.ContainsKey(NewId);
        }

        /// <summary>
        /// The first registration for an id wins. A later Add with the same id, even with different
        /// locations, is ignored without notice.
        /// </summary>
        public static void Add(String NewId, Type NewType, String NewLocation)
        {
            if (!MyImages.ContainsKey(NewId))
            {
                MyImages.Add(NewId, new HCImageLink(NewId, NewType, NewLocation));
            }
        }

        public static void Add(String NewId, Type NewType, String NewLocation, String NewDarkLocation)
        {
            if (!MyImages.ContainsKey(NewId))
            {
                MyImages.Add(NewId, new HCImageLink(NewId, NewType, NewLocation, NewDarkLocation));
            }
        }

        /// <summary>
        /// Requesting both the light and dark form of every entry forces each one to load, so
        /// afterwards all of them stay cached.
        /// </summary>
        public static void Test()
        {
            Console.WriteLine("Total Icons " + MyImages.Count);

            Dictionary<String, HCImageLink>.Enumerator E = MyImages.GetEnumerator();

            while (E.MoveNext())
            {
                E.Current.Value.Get(true);
                E.Current.Value.Get(false);
            }        
        }

        /// <summary>
        /// Records where one image lives and caches what was loaded from there; the dark location
        /// is optional.
        /// </summary>
        private class HCImageLink
        {
            String Id;
            Type Type;
            String Location;
            String DarkLocation;
            HCImage MyImage;
            HCImage MyDarkImage;

            public HCImageLink(String NewId, Type NewType, String NewLocation)
            {
                Id = NewId;
                Type = NewType;
                Location = NewLocation;
            }

            public HCImageLink(String NewId, Type NewType, String NewLocation, String NewDarkLocation)
            {
                Id = NewId;
                Type = NewType;
                Location = NewLocation;
                DarkLocation = NewDarkLocation;
            }

            /// <summary>
            /// Always loads from Location, whether or not a dark location was registered.
            /// </summary>
            public HCImage Get()
            {
                if (MyImage == null)
                {
                    MyImage = new HCImage(Type, Location);
                }

                return MyImage;
            }

            /// <summary>
            /// Falls back to the light image when no dark location was registered, so Get(id,
            /// false) still returns an image. The light and dark images are cached in separate
            /// fields.
            /// </summary>
            public HCImage Get(Boolean Light)
            {
                if (Light || String.IsNullOrEmpty(DarkLocation))
                {
                    if (MyImage == null)
                    {
                        MyImage = new HCImage(Type, Location);
                    }

                    return MyImage;
                }
                else
                {
                    if (MyDarkImage == null)
                    {
                        MyDarkImage = new HCImage(Type, DarkLocation);
                    }

                    return MyDarkImage;
                }
            }
        }

        /// <summary>
        /// The null check comes first because Dictionary.ContainsKey throws on a null key.
        /// </summary>
        public static HCImage Get(String NewId)
        {
            if (NewId != null && MyImages.ContainsKey(NewId))
            {
                return MyImages[NewId].Get();
            }

            Console.WriteLine("Image not found : " + NewId);

            return null;
        }

        public static HCImage Get(String NewId, Boolean Light)
        {
            if (NewId != null && MyImages.ContainsKey(NewId))
            {
                return MyImages[NewId].Get(Light);
            }
            Console.WriteLine("Light Image not found : " + NewId);

            return null;
        }

        public static void AddIcon(Icons NewId, HCIcon NewImage)
        {
            if (!MyIcons.ContainsKey(NewId))
            {
                MyIcons.Add(NewId, NewImage);
            }
        }

        public static HCIcon GetIcon(Icons NewId)
        {
            if (MyIcons.ContainsKey(NewId))
            {
                return MyIcons[NewId];
            }

            return null;
        }

        /// <summary>
        /// Draws into a new Size by Size image in the given style. Nothing is cached, so each call
        /// returns a new image that belongs to the caller.
        /// </summary>
        public static HCImage GetImageFromIcon(IDrawable Image, int Size, IconDrawStyle Style)
        {
            HCImage RIcon = new HCImage(Size, Size);

            HCGraphics RGraphics = HCGraphics.FromImage(RIcon);
            RGraphics.VerySmooth();
            Image.Draw(RGraphics, new HCRectangle(0, 0, Size, Size), Style);
            RGraphics.Dispose();
            return RIcon;
        }

        /// <summary>
        /// Uses the same enum value both as the cache key and as the drawable to render.
        /// </summary>
        public static HCIcon GetIconFromImage(Icons ImageName)
        {
            return GetIconFromImage(ImageName, ImageName);
        }

        /// <summary>
        /// The cache key is ImageName while IconName chooses what is drawn, so once an icon is
        /// stored under ImageName, later calls return it whatever IconName they pass.
        /// ArtColors.DrawStyle() is read only when the icon is first created.
        /// </summary>
        public static HCIcon GetIconFromImage(Icons ImageName, Icons IconName)
        {
            if (MyIcons.ContainsKey(ImageName))
            {
                return MyIcons[ImageName];
            }

            HCImage RIcon = new HCImage(32, 32);

            HCGraphics RGraphics = HCGraphics.FromImage(RIcon);
            RGraphics.VerySmooth();
            ((IDrawable)IconHelper.Get(IconName)).Draw(RGraphics, new HCRectangle(0, 0, 32, 32), ArtColors.DrawStyle());
            RGraphics.Dispose();
            IntPtr Icon = RIcon.GetHicon();
            // A zero handle returns null without caching anything, so the next call tries again.
            if (Icon == IntPtr.Zero)
            {
                return null;
            }
 
            HCIcon R = new HCIcon(Icon, RIcon, ImageName);
            MyIcons.Add(ImageName, R);
            return R;
        }
    }
}
