/*
 * Tests the rules beneath the jobs directly on Folder, CRC32 and Form1's private rangeDubs. These
 * cover file checksums, segment-wise path comparison, finding the deepest added folder for a path,
 * the order value built along a path, which copies of a group are marked for deletion, matching by
 * whole extensions, and that any change of hash or file type, or a deletion, makes the next scan
 * hash again. Most tests build Folder objects by hand from directories in the temporary folder,
 * with no background hashing by the form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DuplicateSongFinder.Tests
{
  /// <summary>The rules that the jobs rest on.</summary>
  public class RuleTests : FormTest
  {
    [Theory]
    [InlineData(9, 0xCBF43926u)]     // "123456789", the check value
    [InlineData(0, 0u)]              // empty file: nothing is read
    [InlineData(10000, 0xA5BB3071u)] // several 4096-byte blocks, the last one partial
    public void crc32GivesTheKnownCheckValues(int length, uint expected)
    {
      string path = at("crc");
      // Length 9 writes the ASCII digits; any other length writes a repeating byte pattern of 0 to
      // 250.
      File.WriteAllBytes(path, length == 9 ? System.Text.Encoding.ASCII.GetBytes("123456789") : Enumerable.Range(0, length).Select(i => (byte)(i % 251)).ToArray());

      Assert.Equal(expected, new CRC32().GetCRC32(path));
    }

    /// <summary>Roots r1 (subfolders s1, s2) and r2, in that order; r1-x beside them is not added.</summary>
    private List<Folder> tree()
    {
      // r1-x shares the text prefix r1, so lookups must compare whole path segments, not strings.
      foreach(string dir in new[] { "r1/s1", "r1/s2", "r2", "r1-x" })
        Directory.CreateDirectory(at(dir));
      List<Folder> roots = new List<Folder>();
      foreach(string root in new[] { "r1", "r2" })
      {
        // Roots get Nr 1 and 2 in the order they are added.
        Folder folder = new Folder(at(root), true, roots.Count + 1, EnumAlgorithms.MD5, 0);
        folder.scanSubfolder();
        roots.Add(folder);
      }
      // Subfolder numbers are set by name, so s1 is 1 and s2 is 2 whatever order the disk lists
      // them in.
      foreach(Folder sub in roots[0].SubFolders)
        sub.Nr = sub.Name == "s1" ? 1 : 2;
      return roots;
    }

    [Fact]
    public void pathsAreComparedBySegments()
    {
      // The result holds the common path, each argument cut one segment below it, and the index of
      // the common path's last segment; the file path in s1 yields r1/s1.
      string[] common = Folder.comparePath(new DirectoryInfo(at("r1/s1/x.sng")), new DirectoryInfo(at("r1/s2")));
      Assert.Equal(new[] { at("r1"), at("r1/s1"), at("r1/s2") }, common.Take(3));
      Assert.Equal(at("r1").Split('/').Length - 1, int.Parse(common[3]));

      int depth = at("r1").Split('/').Length;
      // With depth set to r1's segment count, segments are compared up to the one below r1,
      // ignoring case: S1 matches s1 but s2 does not; depth 0 gives false even for equal paths.
      Assert.True(Folder.comparePath(new DirectoryInfo(at("r1/S1/y")), new DirectoryInfo(at("r1/s1")), depth));
      Assert.False(Folder.comparePath(new DirectoryInfo(at("r1/s1/y")), new DirectoryInfo(at("r1/s2")), depth));
      Assert.False(Folder.comparePath(new DirectoryInfo(at("r1")), new DirectoryInfo(at("r1")), 0));
    }

    [Fact]
    public void getByPathFindsTheDeepestAddedFolder()
    {
      List<Folder> roots = tree();

      // Each path resolves to the deepest added folder containing it; r1-x/x.sng finds none,
      // despite its text beginning with r1.
      Assert.Equal(at("r1/s2"), Folder.getByPath(at("r1/s2/x.sng"), roots).Directory.FullName);
      Assert.Equal(at("r1"), Folder.getByPath(at("r1/x.sng"), roots).Directory.FullName);
      Assert.Equal(at("r2"), Folder.getByPath(at("r2/x.sng"), roots).Directory.FullName);
      Assert.Null(Folder.getByPath(at("r1-x/x.sng"), roots));
    }

    [Fact]
    public void calcNrMultipliesThePlacesAlongThePath()
    {
      List<Folder> roots = tree();

      // The values fit Nr divided by the folder count on each level, multiplied down the path: r1
      // is 1/2 and s1 is 1/2, giving 0.25; s2 is 2/2 × 0.5; r2 is 2/2.
      Assert.Equal(0.25, Folder.calcNr(at("r1/s1"), roots));
      Assert.Equal(0.5, Folder.calcNr(at("r1/s2"), roots));
      Assert.Equal(0.5, Folder.calcNr(at("r1"), roots));
      Assert.Equal(1.0, Folder.calcNr(at("r2"), roots));
    }

    [Fact]
    public void rangeDubsKeepsProtectedCopiesElseTheFirstInOrder()
    {
      start();
      List<Folder> roots = tree();
      // The hand-built roots are put into the form's folder list so that rangeDubs can place the
      // files in them.
      get<List<Folder>>("m_SrcFolder").AddRange(roots);
      FileInfo inR2 = new FileInfo(at("r2/x.sng")), inS2 = new FileInfo(at("r1/s2/x.sng")), inS1 = new FileInfo(at("r1/s1/x.sng"));

      List<FileInfo> group = new List<FileInfo> { inR2, inS2, inS1 };
      // The list is changed in place and what remains is the copies to delete: inS1, with the
      // lowest value 0.25, is the one kept.
      call("rangeDubs", group);
      Assert.Equal(new[] { inR2, inS2 }, group);

      // With r2 protected, inR2 is kept instead and both r1 copies stay marked, inS1 included.
      roots[1].CanDelete = false;
      group = new List<FileInfo> { inS1, inR2, inS2 };
      call("rangeDubs", group);
      Assert.Equal(new[] { inS1, inS2 }, group);
    }

    [Fact]
    public void fileTypeFilterTakesWholeExtensionsInEverySubfolder()
    {
      foreach(string name in new[] { "a.sng", "b.txt", "c.sngx", "sub/e.sng", "gone/f.sng" })
        file("r/" + name, name);
      // Folder raises PerformStep while hashing and no form is subscribed here, so an empty
      // handler is attached.
      Folder.PerformStep += delegate { };
      Folder folder = new Folder(at("r"), false, 0, EnumAlgorithms.FileName, 0);
      folder.scanSubfolder();
      Directory.Delete(at("r/gone"), true); // a subfolder that can no longer be listed is skipped

      // c.sngx is left out because only whole extensions match, while sub/e.sng is still hashed.
      folder.hashFiles(new[] { ".sng", ".txt" });

      // Under FileName, each folder's HashList is keyed by file name.
      Assert.Equal(new[] { "a.sng", "b.txt" }, folder.HashList.Keys);
      Assert.Equal(new[] { "e.sng" }, folder.SubFolders.Single(f => f.Name == "sub").HashList.Keys);
    }

    [Fact]
    public void everyChangeMakesTheNextScanHashAgain()
    {
      start();
      file("A/x.sng", "same");
      file("B/sub/x.sng", "same");
      addFolder(at("A"));
      addFolder(at("B"));
      List<Folder> roots = get<List<Folder>>("m_SrcFolder");
      Folder sub = roots[1].SubFolders[0];
      Assert.True(roots.All(f => f.IsHashedR));

      // Choosing another hash clears IsHashed on roots and subfolders at once, before any scan.
      chooseHash("CRC32");
      Assert.True(roots.All(f => !f.IsHashed) && !sub.IsHashed);
      scan();
      Assert.True(roots.All(f => f.IsHashedR));

      // Changing the file types clears IsHashed in the same way.
      get<TextBox>("m_TextBoxFileType").Text = ".sng";
      Assert.True(roots.All(f => !f.IsHashed) && !sub.IsHashed);
      TreeView folders = get<TreeView>("m_TreeViewSrcFolder");
      folders.Nodes[0].Checked = folders.Nodes[1].Checked = true;
      scan();
      answerMessageBox("Yes");
      // After a deletion, IsHashedR is false on every root, so the next scan hashes again.
      click("m_ButtonDelDubs");
      Assert.True(roots.All(f => !f.IsHashedR));
      scan();

      // One of the two equal copies was deleted, so the remaining file is unique and no group is
      // left.
      Assert.Equal("Statistik:  0 Dateien in 0 Gruppen,  weitere 1 eindeutige Dateien,  0 zu löschen", get<Label>("m_LabelStatus").Text);
    }
  }
}
