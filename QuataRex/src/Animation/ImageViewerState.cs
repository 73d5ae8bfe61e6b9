/*
 * Holds a viewer's playback state as plain properties over private fields with set defaults; no
 * setter checks its value or links it to the others.
 */
using System.Collections.Generic;

namespace QuataRex.Animation
{
    public class ImageViewerState
    {
        /// <summary>
        /// Null until assigned; nothing in this class creates a list.
        /// </summary>
        QuataRex.CustomValues.ImageList MyList;
        public QuataRex.CustomValues.ImageList List
        {
            get { return MyList; }
            set { MyList = value; }
        }

        /// <summary>
        /// Starts at -1, so before any assignment it differs from CurrentImage, which starts at 0.
        /// </summary>
        int MyLastImage = -1;
        public int LastImage
        {
            get { return MyLastImage; }
            set { MyLastImage = value; }
        }

        /// <summary>
        /// Starts at 1; the setter accepts any value, including zero or negatives.
        /// </summary>
        double MySpeed = 1;
        public double Speed
        {
            get { return MySpeed; }
            set { MySpeed = value; }
        }

        bool MyCurrentPlaying = true;
        public bool CurrentPlaying
        {
            get { return MyCurrentPlaying; }
            set { MyCurrentPlaying = value; }
        }

        bool MyMoveNext = true;
        public bool MoveNext
        {
            get { return MyMoveNext; }
            set { MyMoveNext = value; }
        }

        double MyCurrentStateTime;
        public double CurrentStateTime
        {
            get { return MyCurrentStateTime; }
            set { MyCurrentStateTime = value; }
        }

        ImageViewState MyCurrentState;
        public ImageViewState CurrentState
        {
            get { return MyCurrentState; }
            set { MyCurrentState = value; }
        }

        /// <summary>
        /// Not checked against the bounds of List.
        /// </summary>
        int MyCurrentImage;
        public int CurrentImage
        {
            get { return MyCurrentImage; }
            set { MyCurrentImage = value; }
        }

    }
}
