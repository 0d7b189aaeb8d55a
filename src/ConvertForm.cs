/*
 * Converts an archive chosen by the user into a ZIP file in two asynchronous stages.
 * convertButton_Click checks the paths, disables the inputs and extracts the source archive into a
 * fresh temporary directory. ExtractionFinished then compresses that directory into the ZIP at the
 * chosen level, with an optional password. A progress bar with a maximum of 200 (set in the
 * designer) shows extraction in 0–100 and compression in 100–200. CompressionFinished reports the
 * result, deletes the temporary directory through clearTemp and re-enables the inputs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SevenZip;

namespace vallelix
{
    public partial class ConvertForm : Form
    {
        /// <summary>
        /// Set to the source path once the archive passes its check; clearTemp resets it to empty.
        /// </summary>
        string RAR_File = "";        
        /// <summary>
        /// The temporary extraction directory of the current or last conversion; an empty string
        /// means there is nothing for clearTemp to delete.
        /// </summary>
        string Temp_Path = "";

        public ConvertForm()
        {
            InitializeComponent();
            try
            {                
                string libraryPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\7z.dll";
                // In a 64-bit process the 64-bit library next to the executable is used instead.
                if (Environment.Is64BitProcess)
                    libraryPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\7z64.dll";

                // Both the compressor and the extractor get the same library path; any failure
                // here is swallowed, so the form still opens.
                SevenZipCompressor.SetLibraryPath(libraryPath);
                SevenZipExtractor.SetLibraryPath(libraryPath);
            }
            catch
            {

            }
        }

        // Create temporay directory
        public string GetTempDirectory()
        {
            // A random file name under the user's temp folder gives a directory name that is
            // unlikely to collide, and CreateDirectory makes it before the path is returned.
            string path = Path.GetRandomFileName();
            path = Path.Combine(Path.GetTempPath(), path);
            Directory.CreateDirectory(path);
            return path;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's own text is passed to the shell as the target to open.
            System.Diagnostics.Process.Start(this.linkLabel.Text);
        }

        private void rarButton_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current text reopens it on the path already typed.
            openFileDialog.FileName = rarTextBox.Text;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                rarTextBox.Text = openFileDialog.FileName;
                // The ZIP path is proposed from the chosen file, and a first multi-volume part
                // loses its part suffix: "C:\a\b.part01.rar" becomes "C:\a\b.part01.zip" and then
                // "C:\a\b.zip".
                zipTextBox.Text = Path.ChangeExtension(openFileDialog.FileName, "zip").Replace(".part01.zip", ".zip");
                if (progressBar.Value != 0)
                    progressBar.Value = 0;
            }
        }

        private void rarCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The password box is usable only while its check box is both checked and enabled.
            // This lets enableControls(false) lock it during a conversion.
            if (rarPasswordCheckBox.Checked && rarPasswordCheckBox.Enabled)
            {
                rarPasswordTextBox.Enabled = true;
                rarPasswordTextBox.BackColor = SystemColors.Window;
            }
            else
            {
                rarPasswordTextBox.Enabled = false;
                rarPasswordTextBox.BackColor = SystemColors.Control;
                // The password is cleared only when the user unchecks the box. When enableControls
                // disables the box, the text is kept for the running conversion.
                if (rarPasswordCheckBox.Enabled)
                    rarPasswordTextBox.Text = "";
            }
        }

        private void zipButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = zipTextBox.Text;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                zipTextBox.Text = saveFileDialog.FileName;
        }

        private void zipCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (zipPasswordCheckBox.Checked && zipPasswordCheckBox.Enabled)
            {
                zipPasswordTextBox.Enabled = true;
                zipPasswordTextBox.BackColor = SystemColors.Window;
            }
            else
            {
                zipPasswordTextBox.Enabled = false;
                zipPasswordTextBox.BackColor = SystemColors.Control;
                if (zipPasswordCheckBox.Enabled)
                    zipPasswordTextBox.Text = "";
            }
        }

        // Clear temporay files
        void clearTemp()
        {
            RAR_File = "";
            // A failed delete is reported, but Temp_Path is still reset, so the directory is not
            // tried again.
            if (Temp_Path != "")
            {
                try
                {
                    if (Directory.Exists(Temp_Path))
                        Directory.Delete(Temp_Path, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Temp_Path = "";
            }
        }

        public void enableControls(bool b)
        {
            rarTextBox.Enabled = b;
            rarButton.Enabled = b;
            rarPasswordCheckBox.Enabled = b;
            // The handler is re-run after Enabled changes so the password box follows the new
            // state; the arguments are null because the handler reads only the controls.
            rarCheckBox_CheckedChanged(null, null);
            zipTextBox.Enabled = b;
            zipButton.Enabled = b;
            zipPasswordCheckBox.Enabled = b;
            zipCheckBox_CheckedChanged(null, null);
            convertButton.Enabled = b;
            noneLevelRadioButton.Enabled = b;
            fastLevelRadioButton.Enabled = b;
            lowLevelRadioButton.Enabled = b;
            normalLevelRadioButton.Enabled = b;
            highLevelRadioButton.Enabled = b;
            ultraLevelRadioButton.Enabled = b;
        }

        /// <summary>
        /// Extraction fills the first half of the 200-step bar by adding each reported percentage
        /// change; errors while updating the bar are ignored.
        /// </summary>
        private void Extracting(object sender, ProgressEventArgs e)
        {
            try
            {
                progressBar.Increment(e.PercentDelta);
                progressBar.Refresh();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The radio buttons share one group box, so only one is checked and one of the assignments
        /// below applies.
        /// </summary>
        private void ExtractionFinished(object sender, EventArgs e)
        {
            SevenZipCompressor compressor = new SevenZipCompressor();
            compressor.ArchiveFormat = OutArchiveFormat.Zip;
            if (noneLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.None;
            if (fastLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.Fast;
            if (lowLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.Low;
            if (normalLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.Normal;
            if (highLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.High;
            if (ultraLevelRadioButton.Checked)
                compressor.CompressionLevel = CompressionLevel.Ultra;
            compressor.CompressionFinished += new EventHandler<EventArgs>(CompressionFinished);
            compressor.FileCompressionStarted += new EventHandler<FileNameEventArgs>(FileCompressionStarted);

            compressor.FastCompression = false;
            // The password is applied only if the box is checked and non-empty, and then the
            // archive headers are also encrypted; otherwise the ZIP is written without a password.
            if (zipPasswordCheckBox.Checked && zipPasswordTextBox.Text != "")
            {
                compressor.EncryptHeaders = true;               
                compressor.BeginCompressDirectory(Temp_Path, zipTextBox.Text, zipPasswordTextBox.Text);
            }
            else
            {
                compressor.BeginCompressDirectory(Temp_Path, zipTextBox.Text);
            }
        }

        private void FileCompressionStarted(object sender, FileNameEventArgs e)
        {
            try
            {
                // Compression progress is moved into the second half of the bar: PercentDone 40
                // gives 140, and values outside 0–200 are skipped.
                int value = e.PercentDone + 100;
                if (value >= progressBar.Minimum && value <= progressBar.Maximum)
                {
                    progressBar.Value = value;
                    progressBar.Refresh();
                }
            }
            catch
            {

            }
        }       

        private void CompressionFinished(object sender, EventArgs e)
        {
            // Success is judged only by whether the target ZIP file now exists, and not by the
            // bar.
            progressBar.Value = progressBar.Maximum;
            progressBar.Refresh();
            if (File.Exists(zipTextBox.Text))
                MessageBox.Show("Finished, converted to " + zipTextBox.Text + ".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Failed to convert.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Temporary files are removed and the inputs re-enabled only after compression ends,
            // so a new conversion cannot start midway.
            clearTemp();
            enableControls(true);
        }

        private void convertButton_Click(object sender, EventArgs e)
        {
            rarTextBox.Text = rarTextBox.Text.Trim();
            zipTextBox.Text = zipTextBox.Text.Trim();
            // The checks run in order: both paths are non-empty, they differ (ignoring case), the
            // source exists, and the target may be replaced.
            if (rarTextBox.Text == "")
            {
                MessageBox.Show("Please select a RAR file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (zipTextBox.Text == "")
            {
                MessageBox.Show("Please input a new ZIP file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.Compare(rarTextBox.Text, zipTextBox.Text, true) == 0)
            {
                MessageBox.Show("The ZIP file cannot be same with the RAR file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!File.Exists(rarTextBox.Text))
            {
                MessageBox.Show("The file \"" + rarTextBox.Text + "\" not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any answer other than Yes, including Cancel, aborts before anything is deleted.
            if (File.Exists(zipTextBox.Text) && MessageBox.Show("The file \"" + zipTextBox.Text + "\" already exists, do you want to overwrite it?", "Confirm Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (File.Exists(zipTextBox.Text))
            {
                try
                {
                    File.Delete(zipTextBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The existence check is repeated so the conversion stops if the old ZIP is still
            // present after the delete.
            if (File.Exists(zipTextBox.Text))
            {
                MessageBox.Show("Cannot delete file \"" + zipTextBox.Text + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            progressBar.Value = 0;
            // Any leftover directory from an earlier run is removed before a new one is created.
            clearTemp();
            enableControls(false);
            try
            {                
                Temp_Path = GetTempDirectory();
                SevenZipExtractor extractor;
                if (rarPasswordCheckBox.Checked && rarPasswordTextBox.Text != "")
                    extractor = new SevenZipExtractor(rarTextBox.Text, rarPasswordTextBox.Text);
                else
                    extractor = new SevenZipExtractor(rarTextBox.Text);
                try
                {
                    // If the archive fails its check, the inputs are re-enabled but Temp_Path
                    // stays set; the next clearTemp call, on a new conversion or on closing,
                    // deletes it.
                    if (!extractor.Check())
                    {
                        MessageBox.Show("Cannot open file " + rarTextBox.Text + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        enableControls(true);
                        return;
                    }
                    RAR_File = rarTextBox.Text;
                    extractor.Extracting += new EventHandler<ProgressEventArgs>(Extracting);
                    extractor.ExtractionFinished += new EventHandler<EventArgs>(ExtractionFinished);
                    // Extraction starts asynchronously, and the Extracting and ExtractionFinished
                    // handlers carry the conversion on from here.
                    extractor.BeginExtractArchive(Temp_Path);
                }
                catch (SevenZip.SevenZipArchiveException sevenZipArchiveException)
                {
                    MessageBox.Show(sevenZipArchiveException.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    enableControls(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                enableControls(true);
            }
        }
        
        private void ConvertForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form deletes any temporary extraction directory that is still recorded.
            clearTemp();
        }
    }
}
