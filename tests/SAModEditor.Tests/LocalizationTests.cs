/*
 * Each test switches the current directory to a fresh temp folder holding a Localization.txt. That
 * file has a header row of KEY and language names and three rows of text. Setting Language reads
 * the file and picks the matching column, LoadDictionary merges a second file into it, and Set
 * followed by Save must write values back that reload unchanged.
 */
using System.IO;
using System.Text;
using Xunit;

namespace SAModEditor.Tests
{
    public class LocalizationTests
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public LocalizationTests()
        {
            Directory.SetCurrentDirectory(dir);
            // The "empty" row has no Chinese text. The last row quotes its cells, so "a,b" is one
            // key and its Chinese cell reads say "hi".
            File.WriteAllText("Localization.txt", "KEY,English,Chinese\r\nhello,Hello,你好\r\nempty,Fallback,\r\n\"a,b\",\"x,y\",\"say \"\"hi\"\"\"\r\n", Encoding.UTF8);
        }

        [Fact]
        public void LanguageLoadsTheFileAndSelectsItsColumn()
        {
            Localization.Language = "English";
            Assert.Equal("Hello", Localization.Get("hello"));

            Localization.Language = "Chinese";
            Assert.Equal("你好", Localization.Get("hello"));
            // The empty Chinese cell makes Get return the English text instead.
            Assert.Equal("Fallback", Localization.Get("empty"));
            Assert.Equal("say \"hi\"", Localization.Get("a,b"));
            // A key with no row comes back unchanged.
            Assert.Equal("unknown", Localization.Get("unknown"));

            // With the file gone, switching to English loads nothing, so the Chinese values stay
            // in place.
            File.Delete("Localization.txt");
            Localization.Language = "English";
            Assert.Equal("你好", Localization.Get("hello"));
        }

        [Fact]
        public void LoadDictionaryMergesAndOverwritesKeys()
        {
            Localization.Language = "Chinese";
            string second = Path.Combine(dir, "second.txt");
            File.WriteAllText(second, "KEY,English,Chinese\r\nhello,Hi,嗨\r\nbye,Bye,再见\r\n", Encoding.UTF8);

            // New keys are added, keys already present are overwritten, and keys missing from the
            // second file keep their values.
            Assert.True(Localization.LoadDictionary(second));
            Assert.Equal("嗨", Localization.Get("hello"));
            Assert.Equal("再见", Localization.Get("bye"));
            Assert.Equal("Fallback", Localization.Get("empty"));
            Assert.False(Localization.LoadDictionary(Path.Combine(dir, "missing.txt")));
        }

        [Fact]
        public void SetThenSaveWritesTheFileBack()
        {
            Localization.Language = "Chinese";
            Localization.Set("hello", "您好");
            // The comma and the quotes must survive the quoting that Save applies.
            Localization.Set("empty", "a, \"b\"");
            Localization.Save();

            // Setting Language again reloads the file from disk, so the asserts read what Save
            // wrote.
            Localization.Language = "Chinese";
            Assert.Equal("您好", Localization.Get("hello"));
            Assert.Equal("a, \"b\"", Localization.Get("empty"));
            Assert.Equal("say \"hi\"", Localization.Get("a,b"));
        }
    }
}
