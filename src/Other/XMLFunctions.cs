/*
 * Reads and writes the plugin's XML files with LINQ to XML. Values and checked states come from
 * the batch or drawing settings file, chosen by the batchstns flag, while display texts and
 * tooltips come from the language file. Every call reloads its file from disk through
 * openDocument, and setters save the whole document straight back, so nothing is cached between
 * calls. getValue, setValue and getInfo take the first element with the tag name anywhere in the
 * file. getTags, setTags and getBatchInfoText look only under a named section and require exactly
 * one match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System;
using System.Windows.Forms;

using BelneNor.Models;

namespace BelneNor.Other
{
    public static class XMLFunctions
    {
        /// <summary>
        /// Section element names; each enum type used with getTags or setTags maps to one of them.
        /// </summary>
        private const string XMLMAIN = "MainColumns";
        private const string XMLPURGE = "PurgeColumns";
        private const string XMLGENERAL = "GeneralOptions";
        private const string XMLDWGSAVE = "SaveDwgOptions";
        private const string XMLXRFOPTNS = "PurgeXrefOptions";
        private const string XMLDELETEFILES = "FilesToDelete";

        /// <summary>
        /// These static fields are shared by every call and keep the values from the last call.
        /// </summary>
        static XElement colname;
        static XElement colvalue;

        /// <summary>
        /// The current settings files, so a settings folder change takes effect at once.
        /// </summary>
        private static string BATSTNGS { get { return PurgeSettings.fileBatchPurgeXML; } }
        /// <summary>
        /// These properties read the paths on each access, so a folder change made through
        /// PurgeSettings applies to the next call.
        /// </summary>
        private static string DWGFSTNGS { get { return PurgeSettings.fileDwgPurgeXML; } }

        private static XElement getXmlElement(XDocument doc, string xmlparentnode, string xmlnode)
        {
            // Children of every element with the parent name are merged, and Single throws unless
            // exactly one of them has the requested local name.
            return doc.Descendants(xmlparentnode).Elements().Where(c => c.Name.LocalName == xmlnode).Single();
        }

        public static string getValue(string key, bool batchstns = true)
        {
            XElement xelm;
            if (batchstns)
            {
                // First throws if no element has this name.
                xelm = openDocument(BATSTNGS).Descendants(key).First();
            }
            else
            {
                xelm = openDocument(DWGFSTNGS).Descendants(key).First();
            }
            return xelm.Value;
        }

        public static void setValue(string key, string value, bool batchstns = true)
        {
            if (batchstns)
            {
                XDocument doc = openDocument(BATSTNGS);
                // Only the first element with the name is changed, then the whole file is written
                // back.
                doc.Descendants(key).First().Value = value;
                saveDocument(doc, BATSTNGS);
            }
            else
            {
                XDocument doc = openDocument(DWGFSTNGS);
                doc.Descendants(key).First().Value = value;
                saveDocument(doc, DWGFSTNGS);
            }
        }

        public static Option<T> getInfo<T>(T tag, bool batchstns = true)
        {
            XElement element = openDocument(PurgeSettings.fileLangXML).Descendants(tag.ToString()).First();
            // The stored value must read as True or False, in any case; other text makes
            // Convert.ToBoolean throw.
            bool slctd = Convert.ToBoolean(getValue(tag.ToString(), batchstns));

            return new Option<T>(tag, element.Attributes("text").First().Value, element.Attributes("tooltip").First().Value, slctd);
        }

        public static DialogTag getDialogInfo(enumBatchDialogTags tag)
        {
            XElement element = openDocument(PurgeSettings.fileLangXML).Descendants(tag.ToString()).First();// batch dialog tags

            return new DialogTag(tag, element.Attributes("text").First().Value, element.Attributes("tooltip").First().Value);
        }

        public static Dictionary<enumBatchInfoTexts, string> getBatchInfoText()
        {
            Dictionary<enumBatchInfoTexts, string> dictInfoText = new Dictionary<enumBatchInfoTexts, string>();
            try
            {
                XDocument doc = openDocument(PurgeSettings.fileLangXML);
                foreach (enumBatchInfoTexts tag in Enum.GetValues(typeof(enumBatchInfoTexts)))
                {
                    // The texts come from the BatchInfoTexts section, with one entry per enum
                    // value in enum order.
                    dictInfoText.Add(tag, getXmlElement(doc, "BatchInfoTexts", tag.ToString()).Value);
                }
            }
            catch (Exception ex)
            {
                // On any failure a warning box is shown and the entries read so far are returned,
                // so the result is never null but may be incomplete or empty.
                MessageBox.Show(string.Format("{0}\n{1}\nError:{2}", "Error while reading Language file", PurgeSettings.fileLangXML, ex.Message), PurgeSettings.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return dictInfoText;
        }

        public static List<Options<T>> getTags<T>(bool batchstns = true)
        {
            // MainColumns is the fallback for any type not listed below.
            string parentname = XMLMAIN;

            if (typeof(T) == typeof(enumPurgeTags))
                parentname = XMLPURGE;
            if (typeof(T) == typeof(enumBatchPurgeGeneralTags))
                parentname = XMLGENERAL;
            if (typeof(T) == typeof(enumDrawingSaveOptions))
                parentname = XMLDWGSAVE;
            if (typeof(T) == typeof(enumDeleteFiles))
                parentname = XMLDELETEFILES;

            List<Options<T>> blist = new List<Options<T>>();

            // Both files are reloaded for every enum value, so an enum of five values costs ten
            // file loads.
            foreach (T tag in Enum.GetValues(typeof(T)))
            {
                colname = getXmlElement(openDocument(PurgeSettings.fileLangXML), parentname, tag.ToString());

                if (batchstns)
                {
                    colvalue = getXmlElement(openDocument(BATSTNGS), parentname, tag.ToString());
                }
                else
                {
                    colvalue = getXmlElement(openDocument(DWGFSTNGS), parentname, tag.ToString());
                }
                // The settings value must read as True or False; setTags writes exactly these
                // strings through bool.ToString.
                bool slctd = Convert.ToBoolean(colvalue.Value);

                // The list follows the order of Enum.GetValues, with the label taken from the
                // language file.
                Options<T> cpurge = new Options<T>(colname.Value, slctd, tag);
                blist.Add(cpurge);
            }

            return blist;
        }

        public static bool setTags<T>(T tag, bool slctd, bool batchstns = true)
        {
            string parentname = XMLMAIN;

            if (typeof(T) == typeof(enumPurgeTags))
                parentname = XMLPURGE;
            if (typeof(T) == typeof(enumBatchPurgeGeneralTags))
                parentname = XMLGENERAL;
            if (typeof(T) == typeof(enumDrawingSaveOptions))
                parentname = XMLDWGSAVE;
            if (typeof(T) == typeof(enumDeleteFiles))
                parentname = XMLDELETEFILES;

            colname = getXmlElement(openDocument(PurgeSettings.fileLangXML), parentname, tag.ToString());
            if (batchstns)
            {
                XDocument doc = openDocument(BATSTNGS);
                // The element must exist exactly once under the section, or getXmlElement throws
                // before anything is saved.
                getXmlElement(doc, parentname, tag.ToString()).Value = slctd.ToString();
                saveDocument(doc, BATSTNGS);
            }
            else
            {
                XDocument doc = openDocument(DWGFSTNGS);
                getXmlElement(doc, parentname, tag.ToString()).Value = slctd.ToString();
                saveDocument(doc, DWGFSTNGS);
            }
            // Every path that completes returns true; failures surface as exceptions instead.
            return true;
        }

        static XDocument openDocument(string filename)
        {
            try
            {
                // Any load error (missing file, bad XML, no access) is caught here, and null is
                // returned after a warning box.
                return XDocument.Load(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}\n{1}\nError:{2}", "Error while reading file ", filename, ex.Message), PurgeSettings.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }
        static void saveDocument(XDocument xdoc, string filename)
        {
            // This overwrites the file in place, with the target path given by the caller.
            xdoc.Save(filename);
        }
    }
}
