/*
 * Checks EBK3Document by saving books to streams or files and loading them back. Metadata and
 * every chapter's title and text must survive the round trip, and saving over an older file must
 * shrink it. The header, DYN record, block and chapter table sizes must also add up to the file's
 * length.
 */
using System;
using System.IO;
using System.Linq;
using EBK3Class;
using Xunit;

namespace EBK3Editor.Tests
{
    public class EBK3DocumentTests
    {
        static EBK3Document MakeBook()
        {
            var doc = new EBK3Document { 书名 = "Book", 作者 = "作者甲", 发布者 = "Pub", 图书ID = 4242 };
            AddChapter(doc, 1, "One", "One\r\nfirst text");
            AddChapter(doc, 2, "第二章", "第二章\r\n中文的内容，标点。");
            // 40000 characters are 80000 bytes of UTF-16: two compressed chunks.
            AddChapter(doc, 7, "Long", "Long\r\n" + new string('x', 20000) + new string('长', 20000));
            return doc;
        }

        static void AddChapter(EBK3Document doc, uint index, string title, string data)
        {
            // Each chapter is stored under the index it is built with, which AssertSameBook relies
            // on when it looks chapters up by item.Index.
            doc.Chapters[index] = new 章节项(index, doc.Chapters.密码) { Title = title, Data = data };
        }

        static void AssertSameBook(EBK3Document expected, EBK3Document actual)
        {
            Assert.Equal(expected.书名, actual.书名);
            Assert.Equal(expected.作者, actual.作者);
            Assert.Equal(expected.发布者, actual.发布者);
            Assert.Equal(expected.图书ID, actual.图书ID);
            Assert.Equal(expected.创建时间, actual.创建时间);
            // Keys are sorted first, so only the set of indexes is compared, not their order.
            Assert.Equal(expected.Chapters.Keys.OrderBy(k => k), actual.Chapters.Keys.OrderBy(k => k));
            foreach (var item in expected.Chapters.Values)
            {
                Assert.Equal(item.Title, actual.Chapters[item.Index].Title);
                Assert.Equal(item.Data, actual.Chapters[item.Index].Data);
            }
        }

        [Fact]
        public void SavedBookLoadsBackWhole()
        {
            var doc = MakeBook();
            // A new book already has its creation time, in the 19-character form year-month-day
            // hour:minute:second.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", doc.创建时间);
            var ms = new MemoryStream();
            doc.Save(ms);

            var loaded = new EBK3Document();
            // Loaded from a copy of the bytes, so loading does not depend on ms's position after
            // Save.
            loaded.Load(new MemoryStream(ms.ToArray()));
            AssertSameBook(doc, loaded);
            // The largest index, even though indexes 3 to 6 are unused.
            Assert.Equal(7u, loaded.Chapters.MaxIndex);
        }

        [Fact]
        public void SavingAgainIntoTheSameStreamLeavesNoStaleBytes()
        {
            var ms = new MemoryStream();
            MakeBook().Save(ms);
            var doc = new EBK3Document();
            doc.Load(ms);
            doc.Chapters.Remove(7);
            doc.Save(ms);

            var fresh = new MemoryStream();
            doc.Save(fresh);
            // Chapter 7, about 80000 bytes of text, is gone, so equal lengths show that the second
            // Save cut off the first file's tail.
            Assert.Equal(fresh.Length, ms.Length);
            var loaded = new EBK3Document();
            loaded.Load(new MemoryStream(ms.ToArray()));
            AssertSameBook(doc, loaded);
            Assert.Equal(2, loaded.Chapters.Count);
        }

        [Fact]
        public void ChapterThatStartsInsideItsBlockIsSavedAtItsOwnBlocksStart()
        {
            var doc = new EBK3Document();
            AddChapter(doc, 1, "", "HelloWorld");
            var ms = new MemoryStream();
            doc.Save(ms);
            // The table ends the file with the entry's text offset and length (its title is empty):
            // point them at "World", as in a book whose chapters share one block.
            byte[] b = ms.ToArray();
            // "HelloWorld" is 20 bytes in UTF-16: offset 10 skips the five characters of "Hello",
            // and length 10 covers the five of "World".
            Buffer.BlockCopy(new uint[] { 10, 10 }, 0, b, b.Length - 8, 8);
            var loaded = new EBK3Document();
            loaded.Load(new MemoryStream(b));
            Assert.Equal("World", loaded.Chapters[1].Data);

            // After saving again and reloading, the text must still be "World" and not be taken
            // from offset 10 of the new block.
            loaded.Save(ms);
            var reloaded = new EBK3Document();
            reloaded.Load(new MemoryStream(ms.ToArray()));
            Assert.Equal("World", reloaded.Chapters[1].Data);
        }

        [Fact]
        public void SizeFieldsSpanTheirParts()
        {
            var doc = new EBK3Document();
            AddChapter(doc, 3, "Only", "Only\r\n" + new string('a', 40000));
            var ms = new MemoryStream();
            doc.Save(ms);
            byte[] b = ms.ToArray();

            // Header size field, then the DYN record right after the header: its own size, the
            // book ID, the chapter table's offset and length, which ends the file.
            uint header = BitConverter.ToUInt32(b, 4);
            // The DYN record's size field is 16, covering its four 4-byte fields.
            Assert.Equal(16u, BitConverter.ToUInt32(b, (int)header));
            uint table = BitConverter.ToUInt32(b, (int)header + 8);
            Assert.Equal((uint)b.Length, table + BitConverter.ToUInt32(b, (int)header + 12));
            // The one block fills the space between the DYN record and the table.
            uint block = header + 16;
            Assert.Equal(table - block, BitConverter.ToUInt32(b, (int)block + 4));
        }

        [Fact]
        public void SaveAndLoadByFileName()
        {
            var doc = MakeBook();
            string file = Path.GetTempFileName();
            try
            {
                doc.Save(file);
                var loaded = new EBK3Document();
                // Loading only reads: it works while a reader holds the book open.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                    loaded.Load(file);
                AssertSameBook(doc, loaded);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
