/*
 * Builds a tree of directory nodes, groups each folder's files by a chosen key (CRC-32, MD5, file
 * name or file size) on a background thread, and answers path lookups against that tree. A root
 * Folder is created first, then scanSubfolder adds and counts the child nodes, and startHashFiles
 * runs hashFiles on a new thread. hashFiles handles its own files and then recurses into the
 * children on that same thread. All instances share the static counter s_IsHashing and the static
 * events PerformStep and HashReady; both events are raised without a null check, so handlers must
 * be attached before hashing starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
namespace DuplicateSongFinder
{
    /// <summary>
    /// Table-driven CRC-32 in the standard reflected form: the constructor fills a 256-entry lookup
    /// table, and GetCRC32 streams a file through it.
    /// </summary>
    class CRC32
    {
        /// <summary>
        /// Reflected form of the standard CRC-32 polynomial. It is held in a long, so the right
        /// shifts below bring in zeros and never a sign bit.
        /// </summary>
        private long Poly = 0xEDB88320;
        private long[] pTable = new long[256];

        public CRC32()
        {
            // Hashtable erstellen
            for (int b = 0; b < 256; b++)
            {
                // Each byte value is shifted eight times, XORing in the polynomial whenever the
                // bit shifted out is 1. For example, with b = 1 the first step gives 0 ^
                // 0xEDB88320, and the remaining seven steps keep shifting that value.
                long p = b;
                for (int x=0; x < 8; x++)
                {
                    if ((p & 1) == 1) { p = (p >> 1) ^ Poly; } // rechts schieben, mit XOR-Poly verknüpfen
                    else { p >>= 1; } // rechts schieben
                }
                pTable[b] = p; // in die Hashtable schreiben
            }
        }

        /// <summary>
        /// Reads the file in chunks of up to 4096 bytes, and only the last chunk is shorter. For a
        /// 10000-byte file the chunks are 4096, 4096 and 1808 bytes. An empty file skips the loop
        /// and returns 0.
        /// </summary>
        public uint GetCRC32(string FileName)
        {
            long rLength;
            long qCrc32;
            // dl only ever shrinks, once, when the remaining length drops below it, so only the
            // final chunk changes the buffer size.
            int dl = 4096;
            byte[] ByteBuffer;
            using (FileStream fs = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                rLength = fs.Length; // Dateilänge in Variable merken
                qCrc32 = 0xFFFFFFFF; // Vorbesetzung des CRC32

                // CRC-Berechnung
                while (rLength > 0)
                {
                    // Größe des Lesespeichers ermitteln
                    if (rLength < dl) { dl = (int)rLength; } // rLength umwandeln, da intern in INT
                    // Lesespeicherzuweisung ------------------------
                    ByteBuffer = new byte[dl];
                    // -----------------------------------------------
                    // Read may return fewer bytes than asked for, so it is called until the buffer is full
                    // or the file ends.
                    int nRead = 0, n;
                    while (nRead < dl && (n = fs.Read(ByteBuffer, nRead, dl - nRead)) > 0) nRead += n; // Datei lesen
                    // CRC32-Teilberechnung
                    for (int i = 0; i < dl; i++)
                    {
                        // Dividing the masked value by 0x100 is a right shift by 8. Because &
                        // binds tighter than ^, the table entry is XORed in last, and it is chosen
                        // by the low CRC byte XOR the data byte.
                        qCrc32 = ((qCrc32 & 0xFFFFFF00) / 0x100)
                           & 0xFFFFFF ^ pTable[(ByteBuffer[i] ^ qCrc32) & 0xFF];
                    }
                    rLength -= dl; // verbliebene Länge neu berechnen
                }
            } // Datei schliessen

            qCrc32 = ~qCrc32; // neuen CRC32 zuweisen
            // The cast keeps only the low 32 bits, which drops the high bits that ~ set on the
            // 64-bit long.
            return (uint)qCrc32; // CRC32 als unsigend int zurückgeben
        }
    }


    /// <summary>
    /// Selects which key a file is grouped under in Folder.HashList.
    /// </summary>
    enum EnumAlgorithms
    {
        MD5,
        CRC32,
        FileName,
        FileSize
    };

    /// <summary>
    /// hashFiles uses it in two ways: once on the root with doStep false and diffMax set to the
    /// total file count, and then with doStep true once per file.
    /// </summary>
    public delegate void updateProgressDelegate(bool doStep=true, int diffMax=0, int step=0, bool reset=false);

    class Folder
    {
        public delegate void HashReadyDelegate();
        /// <summary>
        /// These events are static and are raised on the hashing thread, so handlers do not run on
        /// the thread that called startHashFiles.
        /// </summary>
        public static event HashReadyDelegate HashReady;
        public static event updateProgressDelegate PerformStep;

        private DirectoryInfo m_Folder;
        private List<Folder> m_SubFolders;
        private int m_Number;
        /// <summary>
        /// Depth 0 marks a root, and only a root reports the file total and lowers the IsHashing
        /// counter.
        /// </summary>
        private int m_Depth;
        /// <summary>
        /// Number of hashing runs in progress across all roots. It is changed through Interlocked.
        /// </summary>
        private static int s_IsHashing = 0;

        // bool-pool:
        private bool m_IsHashed;
        private bool m_CanDelete;

        // typedefines:
        private EnumAlgorithms m_Hash;
        private CRC32 m_CRC;
        /// <summary>
        /// Maps each key to the files in this folder alone that share it. It is null until the
        /// first hashFiles run and is replaced on every run.
        /// </summary>
        private SortedList<string, List<FileInfo>> m_HashList;

        //threading
        private Thread m_HashThread;

        private int _numFiles;
        private int _numDirs;

        /// <summary>
        /// Touches no disk contents. The node has no children until scanSubfolder runs.
        /// </summary>
        public Folder(string folder, bool canDelete, int number, EnumAlgorithms hash, int depth)
        {
            m_Folder = new DirectoryInfo(folder);
            m_CanDelete = canDelete;
            m_Number = number;
            m_Hash = hash;
            m_Depth = depth;
            _numFiles = 0;

            m_CRC = new CRC32();

            m_SubFolders = new List<Folder>();

            m_IsHashed = false;
        }

        /// <summary>
        /// Creates one child node per subdirectory at depth + 1 with number 0, inheriting canDelete
        /// and the algorithm, then recurses into each. _numDirs ends as the count of all
        /// descendants: a root with two children, one of which has three, gets 2 + 0 + 3 = 5.
        /// </summary>
        public void scanSubfolder()
        {
            _numDirs = 0;

            DirectoryInfo[] tmpDirs;

            try
            {
                tmpDirs = m_Folder.GetDirectories();
            }
            catch (Exception)
            {
                // no admin-rights, or the folder is gone
                tmpDirs = new DirectoryInfo[0];
            }

            foreach (DirectoryInfo tmpDir in tmpDirs)
            {
                m_SubFolders.Add(new Folder(tmpDir.FullName, m_CanDelete, 0, m_Hash, m_Depth + 1));
            }

            _numDirs += tmpDirs.GetLength(0);

            foreach (Folder folder in m_SubFolders)
            {
                folder.scanSubfolder();

                _numDirs += folder.NumDirs;
            }
        }

        /// <summary>
        /// Counts this folder's files plus all descendants' files, and stores each node's subtree
        /// total in _numFiles. An unreadable folder counts 0, but its known children are still
        /// summed.
        /// </summary>
        public int sumFiles()
        {
            try
            {
                _numFiles = m_Folder.GetFiles().GetLength(0);
            }
            catch (Exception)
            {
                // no admin-rights, or the folder is gone
                _numFiles = 0;
            }

            foreach (Folder folder in m_SubFolders)
            {
                _numFiles += folder.sumFiles();
            }

            return _numFiles;
        }

        /// <summary>
        /// The counter is raised and HashReady fires before the thread starts. The method returns
        /// without waiting for the work to finish.
        /// </summary>
        public void startHashFiles(string[] filetypes)
        {
            IsHashing = true;

            m_HashThread = new Thread(hashFiles);
            m_HashThread.Start(filetypes);
        }

        public void hashFiles(object filetypes)
        {
            m_HashList = new SortedList<string, List<FileInfo>>();

            List<string> fTypes;

            // The argument arrives as object to fit Thread.Start, and it must be a string[] of
            // extensions.
            fTypes = new List<string>((string[])filetypes);

            FileInfo[] fileList;

            try
            {
                fileList = m_Folder.GetFiles();
            }
            catch (Exception)
            {
                // no admin-rights, or the folder is gone
                fileList = new FileInfo[0];
            }

            // Only the root reports the total, and that total comes from a fresh recursive file
            // count.
            if(m_Depth == 0)
                PerformStep(false, sumFiles(), 0, false);

            foreach (FileInfo tmpFile in fileList)
            {
                // The step is taken before filtering, so every file advances progress, matching
                // the sumFiles total, which counts files of all types.
                PerformStep(true);

                try
                {
                    // FileInfo.Extension includes the leading dot, and List.Contains compares with
                    // case, so ".MP3" does not match ".mp3".
                    if (!fTypes.Contains(tmpFile.Extension) || !tmpFile.Exists)
                        continue;
                }
                catch (Exception)
                {
                    // no admin-rights
                    continue;
                }

                String _sHashValue = "";

                try
                {
                    switch (m_Hash)
                    {
                        case EnumAlgorithms.CRC32:
                            // Lowercase hex without leading zeros, so a CRC of 0x0000ABCD becomes
                            // "abcd".
                            _sHashValue = Convert.ToString(m_CRC.GetCRC32(tmpFile.FullName), 16);
                            break;
                        case EnumAlgorithms.MD5:
                            byte[] tmpHash;

                            using (FileStream tmpFStream = File.OpenRead(tmpFile.FullName))
                            {
                                MD5 md5 = new MD5CryptoServiceProvider();
                                tmpHash = md5.ComputeHash(tmpFStream);
                            }

                            // MD5 digest as 32 lowercase hex characters with the dashes removed.
                            _sHashValue = BitConverter.ToString(tmpHash).Replace("-", "").ToLower();
                            break;
                        case EnumAlgorithms.FileName:
                            _sHashValue = tmpFile.Name;
                            break;
                        case EnumAlgorithms.FileSize:
                            // The file size in bytes as a decimal string.
                            _sHashValue = tmpFile.Length.ToString();
                            break;
                    }

                }
                catch (Exception)
                {
                    // no admin-rights
                    continue;
                }

                // Files sharing a key are collected in one list under that key.
                if (m_HashList.ContainsKey(_sHashValue))
                {
                    m_HashList[_sHashValue].Add(tmpFile);
                }
                else
                {
                    List<FileInfo> tmpList = new List<FileInfo>();

                    tmpList.Add(tmpFile);

                    m_HashList.Add(_sHashValue, tmpList);
                }
            }

            // Marks this node before its children are hashed. IsHashedR reports whether the whole
            // subtree is done.
            this.IsHashed = true;

            foreach (Folder _Folder in m_SubFolders)
            {
                _Folder.hashFiles(filetypes);
            }

            // Children are hashed inside the root's call, so the root reaches this point last and
            // lowers the counter once per run.
            if (m_Depth == 0)
                IsHashing = false;
        }

        /// <summary>
        /// Walks down the children whose path component at index depth matches path, multiplying Nr
        /// divided by the sibling count at each level. It returns 1.0 once no child matches.
        /// </summary>
        public double calcNr(string path, int depth)
        {
            foreach (Folder f in m_SubFolders)
            {
                if (Folder.comparePath(new DirectoryInfo(path), f.m_Folder, depth))
                {
                    return f.calcNr(path, depth + 1) * ((double)f.Nr / m_SubFolders.Count);
                }
            }
            return 1.0;
        }

        /// <summary>
        /// Example: with two roots, a matching root of Nr 1 that has four children, and a matching
        /// child of Nr 2 with no deeper match, the result is (1 * 2 / 4) * (1 / 2) = 0.25.
        /// </summary>
        public static double calcNr(string path, List<Folder> folders)
        {
            foreach (Folder f in folders)
            {
                string[] cmp = Folder.comparePath(new DirectoryInfo(path), f.m_Folder);
                if (cmp != null && cmp[0] == f.m_Folder.FullName)
                {
                    // cmp[3] is the index of the last shared component, so adding 1 indexes the
                    // component one level below f.
                    return f.calcNr(path, Int16.Parse(cmp[3])+1) * ((double)f.Nr / folders.Count);
                }
            }
            return 1.0;
        }

        /// <summary>
        /// Returns null when the first components differ. Otherwise ret[0] is the shared prefix,
        /// ret[1] and ret[2] are each path's next component under it (or "" when a path ends
        /// there), and ret[3] is the index of the last shared component. For C:\a\b against C:\a\c
        /// the result is "C:\a", "C:\a\b", "C:\a\c" and "1".
        /// </summary>
        public static string[] comparePath(DirectoryInfo path1, DirectoryInfo path2)
        {
            string commonDir = "";
            string[] spath1 = path1.FullName.Split(Path.DirectorySeparatorChar);
            string[] spath2 = path2.FullName.Split(Path.DirectorySeparatorChar);
            string[] ret = { "", "", "", "" };
            int num = Math.Min(spath1.GetLength(0), spath2.GetLength(0));

            int i = -1;

            if (num > 0 && spath1[0].ToLower() == spath2[0].ToLower())
            {
                // The separator is added so that Path.Combine gives "C:\a" instead of the
                // drive-relative "C:a".
                commonDir = spath1[0] + Path.DirectorySeparatorChar;
                for (i = 1; i < num; i++)
                {
                    if (spath1[i].ToLower() == spath2[i].ToLower())
                    {
                        commonDir = Path.Combine(commonDir, spath1[i]);
                    }
                    else
                    {
                        break;
                    }
                }
                if (i < spath1.GetLength(0)) { ret[1] = Path.Combine(commonDir, spath1[i]); }
                if (i < spath2.GetLength(0)) { ret[2] = Path.Combine(commonDir, spath2[i]); }
                // i stops one past the last match, or at num when one path is a prefix of the
                // other, so decrementing it gives the index of the last match.
                --i; // index, not number
            }
            if (commonDir == "")
            {
                return null;
            }
            ret[0] = commonDir;
            ret[3] = "" + i;
            return ret;
        }

        /// <summary>
        /// True only when both paths have a component at index depth and the two are equal ignoring
        /// case. A depth of 0 always gives false.
        /// </summary>
        public static bool comparePath(DirectoryInfo path1, DirectoryInfo path2, int depth)
        {
            string[] spath1 = path1.FullName.Split(Path.DirectorySeparatorChar);
            string[] spath2 = path2.FullName.Split(Path.DirectorySeparatorChar);
            if (depth > 0 && spath1.GetLength(0) > depth && spath2.GetLength(0) > depth && spath1[depth].ToLower() == spath2[depth].ToLower())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the deepest node whose path is a prefix of path. It returns null when path is
        /// not under this folder.
        /// </summary>
        public Folder getByPath(string path)
        {
            string[] cmp = Folder.comparePath(new DirectoryInfo(path), this.m_Folder);

            Folder ret = null;

            if (cmp != null && cmp[0] == this.m_Folder.FullName)
            {
                // search in subfolders
                foreach (Folder f in this.m_SubFolders)
                {
                    ret = f.getByPath(path);
                    if (ret != null)
                    {
                        break;
                    }
                }
                // return self, since it is that path
                if (ret == null)
                {
                    ret = this;
                }
            }

            return ret;
        }

        /// <summary>
        /// Searches the roots in list order and returns the first match.
        /// </summary>
        public static Folder getByPath(string path, List<Folder> folders)
        {
            Folder fRet = null;
            foreach (Folder f in folders)
            {
                fRet = f.getByPath(path);
                if (fRet != null)
                {
                    break;
                }
            }
            return fRet;
        }

        /// <summary>
        /// Checks only the roots and never descends into children.
        /// </summary>
        [Obsolete]
        public static Folder getRootByPath(string path, List<Folder> folders)
        {
            foreach (Folder f in folders)
            {
                string[] cmp = Folder.comparePath(new DirectoryInfo(path), f.Directory);
                if (cmp != null && cmp[0] == f.Directory.FullName)
                {
                    return f;
                }
            }
            return null;
        }

        public List<Folder> SubFolders
        {
            get { return m_SubFolders; }
        }

        public DirectoryInfo Directory
        {
            get { return m_Folder; }
        }

        public SortedList<string, List<FileInfo>> HashList
        {
            get { return m_HashList; }
        }

        public bool IsHashed
        {
            get { return m_IsHashed; }
            set { m_IsHashed = value; }
        }

        /// <summary>
        /// The getter ANDs the flag over the whole subtree, and the setter pushes the value down to
        /// every descendant.
        /// </summary>
        public bool IsHashedR
        {
            get
            {
                bool hashed = m_IsHashed;

                foreach (Folder _Folder in m_SubFolders)
                {
                    hashed = hashed && _Folder.IsHashedR;
                }

                return hashed;
            }
            set
            {
                m_IsHashed = value;

                foreach (Folder _Folder in m_SubFolders)
                {
                    _Folder.IsHashedR = value;
                }
            }
        }

        public bool CanDelete
        {
            get { return m_CanDelete; }
            set { m_CanDelete = value; }
        }

        /// <summary>
        /// Set-only. It pushes the delete permission down the whole subtree.
        /// </summary>
        public bool delCont_RSet
        {
            set
            {
                m_CanDelete = value;

                foreach (Folder _Folder in m_SubFolders)
                {
                    _Folder.delCont_RSet = m_CanDelete;
                }
            }
        }

        /// <summary>
        /// Changing the algorithm marks every node in the subtree as unhashed. The old HashList
        /// stays in place until the next hashing run replaces it.
        /// </summary>
        public EnumAlgorithms HashAlgoR
        {
            get { return m_Hash; }
            set
            {
                m_Hash = value;

                this.IsHashed = false;

                foreach (Folder _Folder in m_SubFolders)
                {
                    _Folder.HashAlgoR = value;
                }
            }
        }

        public string Name
        {
            get { return m_Folder.Name; }
        }

        public int Nr
        {
            get { return m_Number; }
            set { m_Number = value; }
        }

        /// <summary>
        /// Setting true raises the counter and fires HashReady every time. Setting false lowers the
        /// counter only when it is above zero, and fires HashReady only when it reaches zero.
        /// </summary>
        public static bool IsHashing
        {
            get
            {
                return s_IsHashing > 0;
            }
            set
            {
                if (value)
                {
                    Interlocked.Increment(ref s_IsHashing);
                    HashReady();
                }
                else
                {
                    if (s_IsHashing > 0)
                    {
                        if (Interlocked.Decrement(ref s_IsHashing) == 0)
                        {
                            HashReady();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds a value only after scanSubfolder. NumFiles likewise needs sumFiles or a root
        /// hashing run.
        /// </summary>
        public int NumDirs
        {
            get { return _numDirs; }
            set { _numDirs = value; }
        }
        public int NumFiles
        {
            get { return _numFiles; }
            set { _numFiles = value; }
        }
    }
}
