using System;
using System.IO;
using CymeRo;
using DrataVia;
using Xunit;
using File = DrataVia.File;

public class DrataViaTests
{
	[Fact]
	public void AddFile_CopiesIntoWorkspace_LibraryReadsBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "DrataVia" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "src"));
		Directory.CreateDirectory(Path.Combine(dir, "ws"));
		System.IO.File.WriteAllText(Path.Combine(dir, "src", "plan.txt"), "plan");
		try
		{
			Library library = new Library("lib1");
			library.ServerID = "docs-3";
			string source = (dir + "/src/plan.txt").Replace('/', '\\');

			File file = ContentController.AddFile(library, dir + "/ws/", source);

			Assert.Equal("plan", System.IO.File.ReadAllText(Path.Combine(dir, "ws", "plan.txt")));
			Assert.Equal("plan.txt", file.DisplayName);
			Library back = new Library(new RecordSet(library.ToRecordSet().ToString()));
			Assert.Equal("docs-3", back.ServerID);
			Assert.Single(back.Items);
			Assert.Equal("plan.txt", ((File)back.Find("plan.txt")).DisplayName);
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void FileInFolder_KeepsItsParentThroughRecordSet()
	{
		Library library = new Library("lib1");
		library.OpenTransaction("test");
		Folder folder = library.CreateFolder(null, new Uri("http://example.com/docs/"));
		File file = library.CreateFile(folder, new Uri("http://example.com/docs/a.txt"));
		library.CommitTransaction();

		Assert.Equal(new object[] { file }, folder.Lineage.ToArray());
		Assert.Equal(new object[] { folder }, library.RootItems().ToArray());
		Library back = new Library(new RecordSet(library.ToRecordSet().ToString()));
		Assert.Equal(folder.ID, ((DrataVia.Item)back.Find(file.ID)).Parent.ID);
		Assert.Single(back.RootItems());
	}

	[Fact]
	public void ClearCollection_FolderWithASubfolder_RemovesTheSubfolderAndItsFiles()
	{
		Library library = new Library("lib1");
		library.OpenTransaction("test");
		Folder folder = library.CreateFolder(null, new Uri("http://example.com/docs/"));
		Folder sub = library.CreateFolder(folder, new Uri("http://example.com/docs/old/"));
		library.CreateFile(sub, new Uri("http://example.com/docs/old/a.txt"));
		library.CommitTransaction();

		library.OpenTransaction("test");
		Assert.True(library.ClearCollection(folder.ID));
		library.CommitTransaction();

		Assert.Equal(new object[] { folder }, library.Items.ToArray());
	}
}
