/*
 * Drives ConvertForm end to end through Ui. Each test writes its source archive into its own
 * folder, fills the two path boxes on the form's thread, clicks Convert and answers the message
 * boxes in the order they open. RAR sources are built byte by byte by WriteRar. The encrypted 7z
 * comes from the data folder beside the test assembly. The written ZIP is then opened with
 * SharpZipLib to check its names, contents, compression and encryption.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace vallelix.Tests
{
    public class ConvertTests
    {
        // A RAR 4.x archive of stored files, given as name and text pairs: the marker, the archive
        // header, per file a header and its bytes, then the end block. No tool writes RAR here.
        static void WriteRar(string path, params string[] files)
        {
            using (BinaryWriter rar = new BinaryWriter(File.Create(path)))
            {
                rar.Write(Encoding.ASCII.GetBytes("Rar!\x1a\x07\0"));
                // The size field counts the whole header including its CRC: 2 CRC + 1 type + 2
                // flags + 2 size + 2 + 4 = 13 bytes.
                Block(rar, h => { h.Write((byte)0x73); h.Write((ushort)0); h.Write((ushort)13); h.Write((ushort)0); h.Write(0); });
                // Arguments come as name and text pairs, so an odd count throws
                // IndexOutOfRangeException at files[i + 1].
                for (int i = 0; i < files.Length; i += 2)
                {
                    byte[] name = Encoding.ASCII.GetBytes(files[i]), data = Encoding.ASCII.GetBytes(files[i + 1]);
                    Block(rar, h =>
                    {
                        // 32 is the fixed header length with its CRC, 2+1+2+2+4+4+1+4+4+1+1+2+4,
                        // before the name bytes are added; for "a.txt" the size is 37.
                        h.Write((byte)0x74); h.Write((ushort)0x8000); h.Write((ushort)(32 + name.Length));
                        // Packed and unpacked sizes are both data.Length because the bytes go in
                        // as they are, and the CRC-32 is taken over those same bytes.
                        h.Write(data.Length); h.Write(data.Length); h.Write((byte)2); h.Write(Crc(data)); h.Write(0);
                        // The name is ASCII with its length in bytes, so dir\b.txt keeps its
                        // backslash here and must come out of the ZIP as dir/b.txt.
                        h.Write((byte)20); h.Write((byte)0x30); h.Write((ushort)name.Length); h.Write(0x20); h.Write(name);
                    });
                    // The file's bytes follow its header directly, and their count is the packed
                    // size written above.
                    rar.Write(data);
                }
                // The end block is just 2 CRC + 1 type + 2 flags + 2 size = 7 bytes.
                Block(rar, h => { h.Write((byte)0x7b); h.Write((ushort)0x4000); h.Write((ushort)7); });
            }
        }

        // Each header starts with the low 16 bits of the CRC-32 of the rest of it.
        static void Block(BinaryWriter rar, Action<BinaryWriter> header)
        {
            // The header is built in memory first because its CRC comes before it yet covers every
            // byte after the CRC field.
            MemoryStream bytes = new MemoryStream();
            header(new BinaryWriter(bytes));
            // The ushort cast keeps only the low 16 bits of the CRC-32.
            rar.Write((ushort)Crc(bytes.ToArray()));
            rar.Write(bytes.ToArray());
        }

        static uint Crc(byte[] data)
        {
            Crc32 crc = new Crc32();
            crc.Update(data);
            // Crc32.Value is a long, and the cast to uint keeps the full 32-bit checksum that file
            // headers store.
            return (uint)crc.Value;
        }

        static string Read(ZipFile zip, string name)
        {
            // Reads the whole entry as text; the tests write only ASCII, so the encoding makes no
            // difference.
            using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name))))
                return reader.ReadToEnd();
        }

        static void Fill(Ui ui, string source, string target)
        {
            // Both boxes are set through Do because controls may only be touched on the form's
            // thread.
            ui.Do(f => ui.Control<TextBox>("rarTextBox").Text = source);
            ui.Do(f => ui.Control<TextBox>("zipTextBox").Text = target);
        }

        // Answers the message that a conversion ended with; gives the temporary folder it used.
        static string Finish(Ui ui, string target)
        {
            // The box stays open here, so the checks below see the form as it is while the finish
            // message waits.
            Assert.Equal("Finished, converted to " + target + ".", ui.Message());
            // The temporary folder's path is read before the box is answered.
            string temp = (string)ui.Field("Temp_Path");
            // The bar is expected to stand at 200 once the conversion has finished.
            Assert.Equal(200, ui.Control<ProgressBar>("progressBar").Value);
            // Convert stays disabled while the message is up.
            Assert.False(ui.Control<Button>("convertButton").Enabled);
            ui.Answer();
            // Convert is enabled again only after the answer, so it is polled for up to 30
            // seconds.
            ui.Until(f => ui.Control<Button>("convertButton").Enabled);
            return temp;
        }

        [Fact]
        public void ConvertsARarToAZipWithItsPathsAndBytes()
        {
            using (Ui ui = new Ui())
            {
                string source = ui.File("two.rar"), target = ui.File("two.zip");
                // Two entries, one of them in a subfolder, check that paths survive the
                // conversion.
                WriteRar(source, "a.txt", "hello", @"dir\b.txt", "world!");
                // An existing target makes the form ask before overwriting, and answering Yes lets
                // the conversion go on.
                File.WriteAllText(target, "old");
                Fill(ui, source, target);
                ui.Click("convertButton");
                Assert.Equal("The file \"" + target + "\" already exists, do you want to overwrite it?", ui.Answer("Yes"));
                // After a successful conversion the temporary folder must be gone.
                Assert.False(Directory.Exists(Finish(ui, target)));
                using (ZipFile zip = new ZipFile(target))
                {
                    // Names are sorted so the check does not depend on the order in which entries
                    // were written; the subfolder's backslash must have become a forward slash.
                    Assert.Equal(new[] { "a.txt", "dir/b.txt" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
                    Assert.Equal("hello", Read(zip, "a.txt"));
                    Assert.Equal("world!", Read(zip, "dir/b.txt"));
                    // With the default Normal level and no ZIP password, entries must be deflated
                    // and not encrypted.
                    Assert.All(zip.Cast<ZipEntry>(), e => Assert.Equal(CompressionMethod.Deflated, e.CompressionMethod));
                    Assert.All(zip.Cast<ZipEntry>(), e => Assert.False(e.IsCrypted));
                }
            }
        }

        [Fact]
        public void NoCompressionWithAZipPasswordStoresEncryptedEntries()
        {
            using (Ui ui = new Ui())
            {
                string source = ui.File("one.rar"), target = ui.File("one.zip");
                WriteRar(source, "a.txt", "hello");
                Fill(ui, source, target);
                // The None level must store entries uncompressed, while the ZIP password makes
                // them encrypted.
                ui.Do(f => ui.Control<RadioButton>("noneLevelRadioButton").Checked = true);
                ui.Do(f => ui.Control<CheckBox>("zipPasswordCheckBox").Checked = true);
                ui.Do(f => ui.Control<TextBox>("zipPasswordTextBox").Text = "pw");
                ui.Click("convertButton");
                Finish(ui, target);
                // The same password must be set on the ZipFile to read the encrypted entry back.
                using (ZipFile zip = new ZipFile(target) { Password = "pw" })
                {
                    Assert.Equal(CompressionMethod.Stored, zip.GetEntry("a.txt").CompressionMethod);
                    Assert.True(zip.GetEntry("a.txt").IsCrypted);
                    Assert.Equal("hello", Read(zip, "a.txt"));
                }
            }
        }

        [Fact]
        public void ATargetThatCannotBeWrittenFailsToConvert()
        {
            using (Ui ui = new Ui())
            {
                // The target's folder is never created, so writing the ZIP fails.
                string source = ui.File("one.rar"), target = ui.File(Path.Combine("missing", "one.zip"));
                WriteRar(source, "a.txt", "hello");
                Fill(ui, source, target);
                ui.Click("convertButton");
                // A write failure shows only this message, and Convert is enabled again
                // afterwards.
                Assert.Equal("Failed to convert.", ui.Answer());
                ui.Until(f => ui.Control<Button>("convertButton").Enabled);
            }
        }

        [Fact]
        public void AnEncryptedSourceConvertsOnlyWithItsPassword()
        {
            using (Ui ui = new Ui())
            {
                string source = ui.File("secret.7z"), target = ui.File("secret.zip");
                // The 7z test data is copied beside the test's other files; its entry a.txt opens
                // only with the right password.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "secret.7z"), source);
                Fill(ui, source, target);
                TextBox password = ui.Control<TextBox>("rarPasswordTextBox");
                ui.Do(f => ui.Control<CheckBox>("rarPasswordCheckBox").Checked = true);
                ui.Do(f => password.Text = "wrong");
                ui.Click("convertButton");
                // A wrong password is reported as a file that cannot be opened.
                Assert.Equal("Cannot open file " + source + ".", ui.Message());
                // While the message is up the password box is disabled, but its text is kept.
                Assert.False(password.Enabled);
                Assert.Equal("wrong", password.Text);
                ui.Answer();
                // After the answer the box is enabled again with the same text, so only the
                // password has to change.
                ui.Until(f => password.Enabled);
                Assert.Equal("wrong", password.Text);

                ui.Do(f => password.Text = "secret");
                ui.Click("convertButton");
                Finish(ui, target);
                using (ZipFile zip = new ZipFile(target))
                    Assert.Equal("hello", Read(zip, "a.txt"));
            }
        }

        [Fact]
        public void ChecksBeforeConvertingStopIt()
        {
            using (Ui ui = new Ui())
            {
                string source = ui.File("a.rar"), target = ui.File("a.zip");
                // With both boxes still empty, the missing source is reported first.
                ui.Click("convertButton");
                Assert.Equal("Please select a RAR file.", ui.Answer());
                Fill(ui, source, "");
                ui.Click("convertButton");
                Assert.Equal("Please input a new ZIP file.", ui.Answer());
                // The target differs from the source only in case and is still taken as the same
                // file, so the comparison ignores case.
                Fill(ui, source, source.ToUpper());
                ui.Click("convertButton");
                Assert.Equal("The ZIP file cannot be same with the RAR file.", ui.Answer());
                // Existence of the source is checked only after the paths are compared, and a.rar
                // has not been written yet.
                Fill(ui, source, target);
                ui.Click("convertButton");
                Assert.Equal("The file \"" + source + "\" not exists.", ui.Answer());

                // The source now exists but is not an archive, and the existing target brings up
                // the overwrite prompt.
                File.WriteAllText(source, "not an archive");
                File.WriteAllText(target, "old");
                ui.Click("convertButton");
                // Answering No must end the attempt with no further box and leave the target as it
                // was.
                ui.Answer("No");
                ui.Idle();
                Assert.Equal("old", File.ReadAllText(target));
            }
        }
    }
}
