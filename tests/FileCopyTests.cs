/*
 * Runs MyWorkerClass.FileCopy on temp files, expecting true and an exact copy of the source's
 * text, or FileNotFoundException when the source doesn't exist.
 */
using System.ComponentModel;
using System.IO;
using updater;
using Xunit;

public class FileCopyTests
{
    [Fact]
    public void CopyReplacesAnExistingDestination()
    {
        string source = Path.GetTempFileName(), destination = Path.GetTempFileName();
        File.WriteAllText(source, "new");
        // The old text is longer than "new", so an overwrite that didn't truncate would leave "new
        // and longer".
        File.WriteAllText(destination, "old and longer");
        Assert.True(new MyWorkerClass(new WorkInfo(source, destination), new BackgroundWorker()).FileCopy());
        Assert.Equal("new", File.ReadAllText(destination));
    }

    [Fact]
    public void MissingSourceThrows()
    {
        string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        MyWorkerClass work = new MyWorkerClass(new WorkInfo(source, Path.GetTempFileName()), new BackgroundWorker());
        Assert.Throws<FileNotFoundException>(() => work.FileCopy());
    }
}
