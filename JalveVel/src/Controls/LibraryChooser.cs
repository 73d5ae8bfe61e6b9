/*
 * Shows the entries of a Library as a list of selectable items and reports the key of a clicked
 * item through OnSelectItem. Assigning Library clears the list and rebuilds it, keeping only
 * entries that match the mode flags: sound entries when IsSound is set, image entries when IsImage
 * is set, and otherwise each non-sound entry that Allow accepts. The mode and AllowMulti flags are
 * read only during that rebuild, so they must be set before Library is assigned; changing them
 * later has no effect until Library is assigned again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;


namespace JalveVel.Controls
{
    internal class LibraryChooser : Nest
    {
        /// <summary>
        /// Raised with the library key of the clicked item, because Reload stores each entry's key
        /// as the item's Id.
        /// </summary>
        public event VString OnSelectItem;

        public LibraryChooser()
        {
            // The base control's click is relayed so listeners receive a plain key rather than the
            // NestItem itself.
            base.OnClickItem += new VNestItem(this.LibraryChooser_OnSelect);
        }

        private void LibraryChooser_OnSelect(NestItem Item)
        {
            if (this.OnSelectItem != null)
            {
                this.OnSelectItem(Item.Id);
            }
        }

        protected override void OnGotFocus()
        {
            base.OnGotFocus();
        }

        public Library Library
        {
            get
            {
                return this.MyLibrary;
            }
            set
            {
                // Assigning the same library again still rebuilds the list, which is how changed
                // flag values take effect; assigning null leaves the list empty.
                this.MyLibrary = value;
                this.Reload();
            }
        }

        private void Reload()
        {
            // Clearing first makes each rebuild replace the previous items instead of appending
            // duplicates.
            base.Clear();
            if ((this.MyLibrary != null))
            {
                NestItem NewItem;
                ILibraryItem Item;
                string Key = null;
                int I = 0;
                while ((I < this.MyLibrary.Count))
                {
                    // Integer indexing yields the key at that position; the key then fetches the
                    // entry, and the same key becomes the item's Id and, in most cases, its
                    // caption.
                    Key = this.MyLibrary[I];
                    Item = this.MyLibrary[Key];
                    // IsSound is tested first, so when both IsSound and IsImage are set only sound
                    // entries are listed.
                    if (this.IsSound)
                    {
                        if (((Item.Type == LibraryItemTypes.SoundMP3) || (Item.Type == LibraryItemTypes.SoundRecorded)))
                        {
                            NewItem = new NestItem(Drawable.None, new LangText(Key));
                            NewItem.Id = Key;
                            NewItem.Object = Item;
                            // Marking items for manual multi-choice lets the user tick several
                            // items rather than select just one.
                            if (this.AllowMulti)
                            {
                                NewItem.ManualChoose = true;
                                NewItem.ManualAllowMultiChoose = true;
                            }
                            base.Add(NewItem);
                        }
                    }
                    else if (this.IsImage)
                    {
                        if ((Item.Type == LibraryItemTypes.Image))
                        {
                            NewItem = new NestItem(Drawable.None, new LangText(Key));
                            NewItem.Id = Key;
                            NewItem.Object = Item;
                            if (this.AllowMulti)
                            {
                                NewItem.ManualChoose = true;
                                NewItem.ManualAllowMultiChoose = true;
                            }
                            base.Add(NewItem);
                        }
                    }
                    else
                    {
                        // The general mode never lists sound entries, whatever Allow returns.
                        if (((Item.Type != LibraryItemTypes.SoundMP3) && (Item.Type != LibraryItemTypes.SoundRecorded)))
                        {
                            if (this.Allow(Item))
                            {
                                // Entries that cannot be renamed get a default caption instead of
                                // their key.
                                if (!Item.AllowRename)
                                {
                                    NewItem = new NestItem(Drawable.None, default(LangText));
                                }
                                else
                                {
                                    NewItem = new NestItem(Drawable.None, new LangText(Key));
                                }
                                if (Item.ContainsImages)
                                {
                                    NewItem.State = this.MyLibrary;
                                }
                                if ((Item is QuataRex.CustomValues.IEditableObject))
                                {
                                    Double SizeAdjust = ((QuataRex.CustomValues.IEditableObject)Item).GetEditorImageRatio();
                                    // Only a ratio other than 1 changes the row. The adjustment is
                                    // the height beyond one standard row, truncated to an int;
                                    // with a row height of 40, a ratio of 1.5 gives 20 and a ratio
                                    // of 0.5 gives -20.
                                    if ((SizeAdjust != 1))
                                    {
                                        NewItem.RenameAdjust = ((int)(ArtTools.NestItemHeight * (SizeAdjust - 1)));
                                    }
                                }
                                NewItem.Id = Key;
                                NewItem.Object = Item;
                                if (this.AllowMulti)
                                {
                                    NewItem.ManualChoose = true;
                                    NewItem.ManualAllowMultiChoose = true;
                                }
                                base.Add(NewItem);
                            }
                        }
                    }
                    I = (I + 1);
                }
            }
        }

        public bool IsTimeline
        {
            get
            {
                return this.MyIsTimeline;
            }
            set
            {
            }
        }

        private bool Allow(ILibraryItem Item)
        {
            // Outside timeline mode every entry passes; in timeline mode the entry itself decides
            // through AllowInTimeline.
            if ((!this.MyIsTimeline))
            {
                return true;
            }
            return Item.AllowInTimeline;
        }

        public bool AllowMulti
        {
            get
            {
                return this.MyAllowMulti;
            }
            set
            {
                this.MyAllowMulti = value;
            }
        }

        public bool IsSound
        {
            get
            {
                return this.MyIsSound;
            }
            set
            {
                this.MyIsSound = value;
            }
        }

        public bool IsImage
        {
            get
            {
                return this.MyIsImage;
            }
            set
            {
                this.MyIsImage = value;
            }
        }

        private Library MyLibrary;

        private bool MyIsSound;

        private bool MyIsImage;

        private bool MyAllowMulti;

        private bool MyIsTimeline;
    }
}
