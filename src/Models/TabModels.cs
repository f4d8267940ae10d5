using System;
using System.Collections.Generic;
using System.Linq;


#region AutodeskUsing

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;

#endregion

using BelneNor.Other;


namespace BelneNor.Models
{
    /// <summary>
    /// Holds the options & Value for Items shown in a row in the BatchPurgeModel
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Item<T>
    {
        private string _info;

        /// <summary>
        /// Info is set through the property, so any later logic added to its setter also runs here.
        /// </summary>
        public Item(string info, T tag)
        {
            Info = info;
            myTag = tag;
        }
        public T myTag { get; set; }

        public string Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
            }
        }
    }

    /// <summary>
    /// Holds the file info and purge results
    /// </summary>
    public class FileItem
    {
        #region PRIVATE_VARIABLES

        /// <summary>
        /// Contains the drawing result status
        /// </summary>
        private enumDrawingResult myresult;

        /// <summary>
        /// Holds the Row item
        /// </summary>
        private int myid;

        /// <summary>
        /// Contains the items to process in Purge
        /// </summary>
        private List<Item<enumPurgeTags>> purgeitems;

        /// <summary>
        /// Contains the items to process in Main window
        /// </summary>
        private List<Item<enumMainTags>> mainitems;
        #endregion

        /// <summary>
        /// New File Item with path as Initializer
        /// </summary>
        /// <param name="str">Filename Path</param>
        public FileItem(string str)
        {
            // One Item is created for every enumMainTags value before any are looked up.
            // getMainItem relies on this, because First throws when no item matches.
            mainitems = new List<Item<enumMainTags>>();
            foreach (enumMainTags tag in Enum.GetValues(typeof(enumMainTags)))
            {
                mainitems.Add(InitializeItem<enumMainTags>(tag));
            }

            // Every new file starts as not purged.
            MyResult = enumDrawingResult.NotPurged;

            //Initializing the Purge Items
            purgeitems = new List<Item<enumPurgeTags>>();
            // The purge items are filled the same way, with one blank Item per enum value, so
            // getPurgeItem always finds its tag.
            foreach (enumPurgeTags item in Enum.GetValues(typeof(enumPurgeTags)))
            {
                purgeitems.Add(InitializeItem<enumPurgeTags>(item));
            }

            //Setting the default values
            getMainItem(enumMainTags.DwgPath).Info = str;
            // GetFileName returns only the name part; for example, a path ending in \plans\a.dwg
            // gives "a.dwg".
            getMainItem(enumMainTags.DwgName).Info = System.IO.Path.GetFileName(str);
            //OldSize is set only once
            getMainItem(enumMainTags.DwgOldSize).Info = External.BytesToString((new System.IO.FileInfo(str)).Length);
            // This is a single space rather than empty until the purged size is known.
            getMainItem(enumMainTags.DwgNewSize).Info = " ";
            getMainItem(enumMainTags.DwgStatus).Info = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info12];
            getMainItem(enumMainTags.DwgVersion).Info = External.GetDwgVersion(str);
        }

        /// <summary>
        /// Gets the item from the mainitem list for the corresponding Tag
        /// </summary>
        /// <param name="tag">enumMainTags</param>
        /// <returns>Item-Object</returns>
        public Item<enumMainTags> getMainItem(enumMainTags tag)
        { return mainitems.Where(x => x.myTag == tag).First(); }

        /// <summary>
        /// Gets the item from the purgeitem list for the corresponding Tag
        /// </summary>
        /// <param name="tag">enumPurgeTags</param>
        /// <returns>Item-Object</returns>
        public Item<enumPurgeTags> getPurgeItem(enumPurgeTags tag)
        { return purgeitems.Where(x => x.myTag == tag).First(); }

        /// <summary>
        /// Initialize Item
        /// </summary>
        /// <typeparam name="T">Enum type which can be enumMainTags or enumPurgeTags</typeparam>
        /// <param name="tag">Respective Tag to create Info Item</param>
        /// <returns>object of Item<T></returns>
        private Item<T> InitializeItem<T>(T tag)
        {
            // Info starts empty; the constructor fills in the main items afterwards.
            return new Item<T>("", tag);
        }

        /// <summary>
        /// Gets or Sets the result of the purge file
        /// </summary>
        public enumDrawingResult MyResult
        {
            get
            {
                return myresult;
            }
            set
            {
                // The result is plain storage and raises no notification, so a view must be
                // refreshed by whoever sets it.
                myresult = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Row ID of the file item
        /// </summary>
        public Int32 MyID
        {
            get
            {
                return myid;
            }
            set
            {
                // Nothing assigns the row ID here; it stays 0 until the caller sets it.
                myid = value;
            }
        }

        /// <summary>
        /// Gets or Sets the list of items param for the purge drawings
        /// </summary>
        public List<Item<enumPurgeTags>> PurgeItems
        {
            get
            {
                return purgeitems;
            }
            set
            {
                // Replacing this list bypasses the one-item-per-tag setup, so getPurgeItem can
                // then throw for tags the new list lacks.
                purgeitems = value;
            }
        }

        /// <summary>
        /// Gets or Sets the list of Main params for the Purge drawings
        /// </summary>
        public List<Item<enumMainTags>> MainItems
        {
            get
            {
                return mainitems;
            }
            set
            {
                // Replacing this list has the same risk: getMainItem throws for any tag missing
                // from the new list.
                mainitems = value;
            }
        }
    }
}
