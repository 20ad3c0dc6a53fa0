/*
 * Turns a flat list of recovery records into a folder tree for a tree/list view and tracks the
 * versions of each file. FillData splits each record's path on backslashes, makes one Hierarchy
 * per folder prefix and merges records with the same path into one RecoverFileInfo whose versions
 * are kept in descending order. The tree methods then look up nodes by these prefix strings, and
 * the version methods let the view read or change a file's current version. GetRecoverList and
 * GetSelectedSize read that current version for every file the ProtectManager reports as
 * protected, so FillData must run before any of them.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;

using System.Windows.Forms;


using PrinoVik.Properties;

namespace PrinoVik.RecoveryProviders
{
    public class RecoverDataProvider : Component, ITreeDataProvider, IVersionProvider
    {
        /// <summary>
        /// Top-level folders, that is, prefixes that were created with no parent folder.
        /// </summary>
        private HierarchyCollection Nodes = new HierarchyCollection();

        /// <summary>
        /// Maps each accumulated folder prefix, which always ends in a backslash, to its Hierarchy.
        /// The tree and list lookups below go through this table.
        /// </summary>
        private Hashtable tbl_tag_Node = new Hashtable();
        /// <summary>
        /// Maps each file's full path to its single RecoverFileInfo. This gives a flat view of all
        /// files for the totals.
        /// </summary>
        private Hashtable tbl_tag_File = new Hashtable();

        public RecoverDataProvider() : base()
		{
        }

        #region ITreeDataProvider Members

        string ITreeDataProvider.GetSpecialRootNodeName()
        {
            return string.Empty;
        }

        StringCollection ITreeDataProvider.GetSpecialNodes()
        {            
            return new StringCollection();
        }
        #endregion

        #region overloaded
        public void FillData(RecoveryInfoCollection recoverList)
        {
            // New collections replace the old ones, so each call discards the previous tree
            // completely.
            Nodes = new HierarchyCollection();

            tbl_tag_Node = new Hashtable();
            tbl_tag_File = new Hashtable();

            foreach (RecoveryInfo ri in recoverList)
            {
                string path = ri.FullPath;

                // For example, "C:\Docs\a.txt" gives ["C:", "Docs", "a.txt"]. The trailing
                // backslash is trimmed so that the last element is always the file name.
                string[] arrNames = path.TrimEnd('\\').Split('\\');

                // A path with only one segment has no folder to place it in, so it is skipped.
                if (arrNames.Length < 2)//C:\
                    continue;

                Hierarchy curNode = null;

                StringBuilder sb = new StringBuilder(path.Length);
                // Walks every segment except the file name and builds the prefixes "C:\" and then
                // "C:\Docs\". A prefix that already exists becomes the parent of the next one and
                // is not created again.
                for (int i = 0; i < arrNames.Length - 1; i++)
                {
                    sb.Append(arrNames[i]);
                    sb.Append("\\");


                    string tag = sb.ToString();
                    if (tbl_tag_Node.ContainsKey(tag))
                    {
                        curNode = (Hierarchy)tbl_tag_Node[tag];
                        continue;
                    }

                    Hierarchy h = new Hierarchy();
                    // Name holds the whole prefix, the same value as Tag. The names returned by
                    // GetRootNodes and GetChildsForNode can therefore be passed back as tags.
                    h.Name = sb.ToString();
                    h.Tag = tag;
                    tbl_tag_Node.Add(h.Tag, h);

                    if (curNode == null)
                    {
                        Nodes.Add(h);
                    }
                    else
                    {
                        curNode.SubHierarhy.Add(h);
                    }
                    curNode = h;
                }

                //add file
                
                RecoverFileInfo rc = null;
                // curNode is set here because the path had at least two segments. The search looks
                // for an earlier record with the same path in this folder.
                foreach(RecoverFileInfo item in curNode.Items)
                {
                    if (item.FullPath == ri.FullPath)
                    {
                        rc = item;
                        break;
                    }
                }

                VersionInfo iv = new VersionInfo();
                iv.Version = ri.Version;
                iv.VlistPK = ri.VlistPK;
                iv.Size = ri.Size;
                iv.DateUpload = ri.DateUpload;

                if (rc == null)
                {
                    rc = new RecoverFileInfo();
                    rc.FullPath = ri.FullPath;
                    tbl_tag_File.Add(rc.FullPath, rc);

                    rc.Versions.Add(iv);

                    curNode.Items.Add(rc);

                }
                else
                {
                    // Inserts the version before the first one with a lower number, which keeps
                    // the list in descending order. An equal number goes after the existing
                    // entries. Example: [5, 3] plus 4 gives index 1 and the list [5, 4, 3].
                    int index = 0;
                    foreach (VersionInfo item in rc.Versions)
                    {
                        if (item.Version < iv.Version)
                            break;
                        index++;
                    }

                    rc.Versions.Insert(index, iv);
                }
            }
        }
        #endregion

        #region IRecover
        /// <summary>
        /// Collects the VlistPK of the current version of each protected file.
        /// </summary>
        public StringCollection GetRecoverList(ProtectManager pmanager)
        {
            System.Collections.Specialized.StringCollection sc = new StringCollection();
            foreach (RecoverFileInfo item in tbl_tag_File.Values)
            {
                if (pmanager.IsProtectFile(item.FullPath))
                {
                    sc.Add(item.CurrentVersion.VlistPK);
                }
            }
            return sc;
        }
        /// <summary>
        /// Adds up the sizes of the current versions of the same protected files that
        /// GetRecoverList selects.
        /// </summary>
        public Int64 GetSelectedSize(ProtectManager pmanager)
        {
            Int64 size=0;
            foreach (RecoverFileInfo item in tbl_tag_File.Values)
            {
                if (pmanager.IsProtectFile(item.FullPath))
                {
                    size += item.CurrentVersion.Size;
                }
            }
            return size;
        }
        #endregion

        #region ITreeDataProvider Members
        StringCollection ITreeDataProvider.GetRootNodes()
        {
            StringCollection sc = new StringCollection();
            foreach (Hierarchy item in Nodes)
            {
                sc.Add(item.Name);
            }
            return sc;
        }

        StringCollection ITreeDataProvider.GetChildsForNode(object tag)
        {
            // The tag is converted to a string before the lookup. An unknown tag gives an empty
            // list.
            Hierarchy hc = (Hierarchy)tbl_tag_Node[tag.ToString()];
            if (hc == null)
                return new StringCollection() ;

            StringCollection sc = new StringCollection();
            foreach (Hierarchy item in hc.SubHierarhy)
            {
                sc.Add(item.Name);
            }
            return sc;
        }

        StringCollection ITreeDataProvider.GetColumnNames()
        {
            StringCollection sc = new StringCollection();
            sc.Add(Resources.lv_Name);
            sc.Add(Resources.lv_Size);
            sc.Add(Resources.lv_Version);
            sc.Add(Resources.lv_Type);
            sc.Add(Resources.lv_DateModified);
            return sc;
        }

        /// <summary>
        /// Gives fixed widths for known column names. Any other name gets 60.
        /// </summary>
        int ITreeDataProvider.GetColumnWidth(string columnName)
        {
            if (columnName == Resources.lv_Name)
                return 100;
            if (columnName == Resources.lv_Size)
                return 50;
            if (columnName == Resources.lv_Version)
                return 50;
            if (columnName == Resources.lv_Type)
                return 100;
            if (columnName == Resources.lv_DateUpload)
                return 70;
            return 60;
        }

        public bool UseChache 
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Fills five cells in the order of GetColumnNames. The size, version and date cells all
        /// come from the current version.
        /// </summary>
        ListViewItemData ITreeDataProvider.GetSubItemsForItem(object item)
        {            
            RecoverFileInfo pi = (RecoverFileInfo)item;

            ListViewItemData si = new ListViewItemData(5);
            si.SubItems[0] = pi.FileName;
            si.Tag = pi;

            si.SubItems[1] = FileInfoService.SizeOfFile(pi.CurrentVersion.Size);

            si.SubItems[2] = pi.CurrentVersion.ToStringShort();
            
            //type of file
            string fnm = pi.FileName;
            string type = string.Empty;
            // The type is the text after the last dot, so "a.tar.gz" gives "gz". A name without a
            // dot gives an empty type.
            int point = fnm.LastIndexOf(".");
            if (point != -1)
            {
                type = fnm.Substring(point + 1, fnm.Length - point - 1);
            }

            si.SubItems[3] = FileInfoService.TypeOfFile_ByFileExt(type);

            // Shows the upload date in 12-hour time with an AM/PM marker.
            si.SubItems[4] = pi.CurrentVersion.DateUpload.ToString("MM/dd/yyyy hh:mm tt");

            return si;
        }

        ArrayList ITreeDataProvider.GetItemsForNode(object tag)
        {
            // Here the tag is used as the key directly, without ToString. An unknown tag gives an
            // empty list. The result is a new list, not the node's own collection.
            Hierarchy hrc = (Hierarchy)tbl_tag_Node[tag];
            ArrayList al = new ArrayList();

            if (hrc == null)
                return al;


            foreach (RecoverFileInfo item in hrc.Items)
            {
                al.Add(item);
            }

            return al;
        }
        #endregion

        #region IVersionProvider Members

        /// <summary>
        /// Index 2 is the version cell filled in GetSubItemsForItem.
        /// </summary>
        int IVersionProvider.GetVersionColumn()
        {
            return 2;
        }

        /// <summary>
        /// Returns the versions newest first, in the order that FillData keeps.
        /// </summary>
        ArrayList IVersionProvider.GetVersionsForItem(object item)
        {
            RecoverFileInfo pi = (RecoverFileInfo)item;
            ArrayList sc = new ArrayList();
            foreach (VersionInfo viItem in pi.Versions)
            {
                sc.Add(viItem);
            }
            return sc;
        }

        object IVersionProvider.GetCurrentVersion(object item)
        {
            RecoverFileInfo pi = (RecoverFileInfo)item;
            return pi.CurrentVersion;
        }

        /// <summary>
        /// The version chosen here changes what GetRecoverList, GetSelectedSize and the list cells
        /// report for this file.
        /// </summary>
        void IVersionProvider.SetCurrentVersion(object item,object currentVersion)
        {
            RecoverFileInfo pi = (RecoverFileInfo)item;
            VersionInfo vi = (VersionInfo)currentVersion;
            pi.CurrentVersion = vi;
        }
        #endregion
    }
}
