/*
 * Reads a dropped ALU file, splits it into its length-prefixed sections, shows them as hex
 * together with a SHA-1 hash of the code, and writes a one-line comma-separated registration file.
 * DragEnter records the dropped path and DragDrop parses that file into the instance fields.
 * bWriteAIF_Click then combines those fields with the values typed or chosen on the form, so its
 * lengths and hash come from the most recent drop. If nothing has been parsed yet, codeHash is
 * null, the write fails at the hash step, and the catch reports the error. The output folder comes
 * from the app settings, and the Write Path menu changes and saves it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Configuration;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ApplicationRegistrationFileMaker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path captured in tAluData_DragEnter and opened in tAluData_DragDrop.
        /// </summary>
        private String aluFilename = null;
        /// <summary>
        /// Section lengths from the last parsed ALU. The registration file uses the code, data, DIR
        /// and FCI lengths; the signature and KTU lengths only decide the ALU type.
        /// </summary>
        private int codeLen = 0;
        private int dataLen = 0;
        private int dirLen = 0;
        private int fciLen = 0;
        private int sigLen = 0;
        private int ktuLen = 0;
        private int sessionSize = 0;
        /// <summary>
        /// Section contents from the last parsed ALU, resized to each length as it is read.
        /// </summary>
        private byte[] mcdno = null;
        private byte[] code = null;
        private byte[] data = null;
        private byte[] dir = null;
        private byte[] fci = null;
        private byte[] sig = null;
        private byte[] ktu = null;
        /// <summary>
        /// SHA-1 of the code section (20 bytes), written to the registration file as 40 hex digits.
        /// </summary>
        private byte[] codeHash = null;
        /// <summary>
        /// Folder for registration files, read from the outputLocation app setting; it is null if
        /// that key is absent.
        /// </summary>
        private string outputLocation = ConfigurationManager.AppSettings["outputLocation"];
       
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
             aluFilename = "";

             System.Version myVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
             string version = "v" + myVersion.Major.ToString() + "." + myVersion.Minor.ToString() + "." + myVersion.Build.ToString() + "." + myVersion.Revision.ToString();

             this.Text = "Application Registration File Generator " +version;
        }

        private void bALU_DragEnter(object sender, DragEventArgs e)
        {
           
        }

        private void bALU_Click(object sender, EventArgs e)
        {
           
        }
        
        /// <summary>
        /// Formats bytes as uppercase two-digit hex with no separators and a CRLF before every 16th
        /// byte. For example, 18 bytes give 32 characters, CRLF, then 4 characters. An empty array
        /// leaves theData null, which appends as nothing. The method always returns true.
        /// </summary>
        public bool displayHex(byte[] inp, out string theData)
        {
            theData = null;
            for (int i = 0; i < inp.Length; i++)
            {

                if ((i > 0) && (i % 16) == 0) theData = theData + "\r\n";
                theData = theData + inp[i].ToString("X2") + "";

            }
            return true;
        }

        private void bALU_AppRegWriter(object sender, DragEventArgs e)
        {

        }

        private void tAluData_TextChanged(object sender, EventArgs e)
        {

        }

        private void bClear_Click(object sender, EventArgs e)
        {
        
        }

        private void button1_Click(object sender, EventArgs e)
        {
           
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Resets only the display and the typed AID and mnemonic. The parsed lengths, arrays and
        /// hash from the last drop remain and are still used by a later write.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tAluData.Clear();
            tAluData.Text = " Drag and drop an ALU here ";
            tMnemonic.Text = "";
            tAid.Text = "";
        }

        private void tAluData_DragEnter(object sender, DragEventArgs e)
        {
            // The display is cleared while the file is still being dragged over it, so the parse
            // output of DragDrop starts from empty text.
            tAluData.Clear();
            // DragDrop is raised only if an effect is set here, so a drag of anything other than
            // files is never parsed.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)==true)
                e.Effect = DragDropEffects.All;

            // Only the first of several dropped files is kept.
            string[] pathToALU = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (pathToALU != null && pathToALU.Length > 0)
                aluFilename = pathToALU[0];
    
        }

        /// <summary>
        /// Layout read here: an optional header, then an 8-byte MCD number, then code, data, DIR,
        /// FCI, signature and KTU sections, each preceded by a 2-byte big-endian length. For
        /// example, the length bytes 0x01 0x2C give 1*256+44 = 300. At end of stream ReadByte
        /// returns -1, which gives a negative length that Array.Resize rejects, sending control to
        /// the catch.
        /// </summary>
        private void tAluData_DragDrop(object sender, DragEventArgs e)
        {
            Stream readStream = null;
            try
            {
                readStream = File.OpenRead(aluFilename);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The last three characters are upper-cased, so "app.aur" gives "AUR". A name
                // shorter than three characters throws here and is caught below.
                string aluExtension = aluFilename.Substring(aluFilename.Length - 3, 3).ToUpper();
                switch (aluExtension)
                {
                    case "AUR":
                        byte[] message = null;
                        // For .AUR files the first 56 bytes are read and discarded, so parsing
                        // starts after them. Any other extension starts directly at the MCD
                        // number.
                        Array.Resize(ref message, 56);
                        readStream.Read(message, 0, 56);
                        break;
                    case "ALC":

                        break;
                    default:

                        break;
                }

                Array.Resize(ref mcdno, 8);
                readStream.Read(mcdno, 0, 8);
                tAluData.Text = tAluData.Text + "MCD Number = 0x";

                string sDisplay = "";
                displayHex(mcdno, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                codeLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref code, codeLen);
                readStream.Read(code, 0, codeLen);
                tAluData.Text = tAluData.Text + "Code size = " + codeLen + " dec\r\n";
                tAluData.Text = tAluData.Text + "Code = \r\n";
                
                displayHex(code, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                // The hash is kept in codeHash because the registration file needs it, not only
                // this display.
                SHA1 sha = new SHA1CryptoServiceProvider();
                codeHash=sha.ComputeHash(code);
                tAluData.Text = tAluData.Text + "SHA-1 hash of the code is:-\r\n";
                displayHex(codeHash, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                dataLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref data, dataLen);
                readStream.Read(data, 0, dataLen);
                tAluData.Text = tAluData.Text + "Data size = " + dataLen + " dec\r\n";
                
                displayHex(data, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                dirLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref dir, dirLen);
                readStream.Read(dir, 0, dirLen);
                tAluData.Text = tAluData.Text + "DIR size = " + dirLen + " dec\r\n";
                
                displayHex(dir, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay+ "\r\n";

                fciLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref fci, fciLen);
                readStream.Read(fci, 0, fciLen);
                tAluData.Text = tAluData.Text + "FCI size = " + fciLen + " dec\r\n";
               
                displayHex(fci, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                // The ALU type starts as Unprotected, becomes Signed if the signature is
                // non-empty, and becomes Confidential if the KTU is non-empty, overriding Signed.
                tAluType.Text = "Unprotected";
                sigLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref sig, sigLen);
                readStream.Read(sig, 0, sigLen);
                tAluData.Text = tAluData.Text + "Signature size = " + sigLen + " dec\r\n";
               
                displayHex(sig, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";

                if (sigLen > 0) tAluType.Text = "Signed";
                ktuLen = readStream.ReadByte() * 256 + readStream.ReadByte();
                Array.Resize(ref ktu, ktuLen);
                readStream.Read(ktu, 0, ktuLen);
                tAluData.Text = tAluData.Text + "KTU size = " + ktuLen + " dec\r\n";
               
                displayHex(ktu, out sDisplay);
                tAluData.Text = tAluData.Text + sDisplay + "\r\n";
                if (ktuLen > 0) tAluType.Text = "Confidential";
                readStream.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch
            {
                if (readStream != null) readStream.Close();
                // The whole display is replaced by this message. Fields parsed before the failure
                // keep their new values, and later fields keep the values from the previous ALU.
                tAluData.Text = "PROBLEM FOUND WITH THIS ALU"+"\r\n"+"\r\n"+"Check the format of the file";
                this.Cursor = System.Windows.Forms.Cursors.Default;

            }

            
            
        }

        //check alphanumeric
        public bool IsAlphaNumeric(string strToCheck)
        {
            // True when the text holds only ASCII letters, digits and spaces. An empty string also
            // returns true.
            Regex objAlphaNumericPattern = new Regex("[^a-zA-Z0-9 ]");
            return !objAlphaNumericPattern.IsMatch(strToCheck);
        }

        public bool IsByteMultiple(string strToCheck)
        {
            // Requires 1 to 16 pairs of hex digits, so the length must be even and between 2 and
            // 32. "A0000000" passes, but "A00" and "" fail.
            Regex objByteMultiplePattern = new Regex(@"^([0-9a-fA-F][0-9a-fA-F]){1,16}$");

            return objByteMultiplePattern.IsMatch(strToCheck);
        }

        public bool IsHexByte(string strToCheck)
        {
            // True when every character is a hex digit. An empty string also returns true.
            Regex objNonHexPattern = new Regex("[^a-fA-F0-9]");
            return !objNonHexPattern.IsMatch(strToCheck);
        }

        public bool IsNumber(string strToCheck)
        {
            // True when every character is an ASCII digit. An empty string also returns true, so
            // callers that parse the text must handle it separately.
            Regex objNonDigitPattern = new Regex("[^0-9]");
            return !objNonDigitPattern.IsMatch(strToCheck);
        }

        private void bWriteAIF_Click(object sender, EventArgs e)
        {
            // Each missing field shows a message and then throws a plain Exception, so that no file
            // is written. The catch below closes the file and reports any other failure.
            TextWriter tw = null;
            try
            {
                if (tAid.Text.Length == 0)
                {
                    MessageBox.Show("No AID specified");
                    throw new System.Exception("No AID");
                }

                if (tMnemonic.Text.Length == 0)
                {
                    MessageBox.Show("No application mnemonic specified");
                    throw new System.Exception("No mnemonic");
                }

                if (cAppType.Text.Length == 0)
                {
                    MessageBox.Show("No application type specified");
                    throw new System.Exception("No app type");
                }
                if (cInterface.Text.Length == 0)
                {
                    MessageBox.Show("No interface  specified");
                    throw new System.Exception("No interface");
                }
                if (cAtrHistoricalBytes.Text.Length == 0)
                {
                    MessageBox.Show("No ATR handling specified");
                    throw new System.Exception("No ATR");
                }
                if (tSession.Text.Length == 0)
                {
                    MessageBox.Show("No session size specified");
                    throw new System.Exception("No session");
                }
                if (tAluType.Text.Length == 0)
                {
                    MessageBox.Show("No ALU type specified");
                    throw new System.Exception("No ALU type");
                }

                // The file is named after the mnemonic, for example MYAPP.aif in the configured
                // folder. StreamWriter replaces any existing file with that name.
                tw = new StreamWriter(outputLocation+"\\"+tMnemonic.Text + ".aif");
                // Field order: AID, mnemonic, code length, data length, session size, DIR length,
                // FCI length, ATR flag, app type flag, two ALU type flags, strong crypto flag,
                // code hash and interface letter. Only the last field has no trailing comma.
                tw.Write(tAid.Text.ToUpper() + ",");
                tw.Write(tMnemonic.Text.ToUpper() + ",");
                tw.Write(codeLen + ",");
                tw.Write(dataLen + ",");
                // tSession_TextChanged keeps this text to digits with a value of at most 65535,
                // and the empty case is rejected above, so this conversion stays within range.
                sessionSize = Convert.ToInt32(this.tSession.Text);
                tw.Write(sessionSize + ",");
                tw.Write(dirLen + ",");
                tw.Write(fciLen + ",");

                // The combo boxes are DropDownList, so they hold either a listed item or nothing,
                // and nothing is rejected above. The default branches, which write no field, are
                // therefore not reached from the form.
                switch (cAtrHistoricalBytes.Text)
                {
                    case "No access required":
                        tw.Write("N" + ",");
                        break;
                    case "Writes to primary ATR":
                        tw.Write("P" + ",");
                        break;
                    case "Writes to secondary ATR":
                        tw.Write("A" + ",");
                        break;
                    default:
                        break;
                }

                switch (cAppType.Text)
                {
                    case "Standard":
                        tw.Write("N" + ",");
                        break;
                    case "Default":
                        tw.Write("D" + ",");
                        break;
                    case "Shell":
                        tw.Write("Y" + ",");
                        break;
                    default:
                        break;
                }

                // The two ALU type fields together encode three states: Unprotected gives "N,N,",
                // Signed gives "Y,N," and Confidential gives "Y,Y,".
                switch (tAluType.Text)
                {
                    case "Unprotected":
                        tw.Write("N" + ",");
                        break;
                    case "Signed":
                        tw.Write("Y" + ",");
                        break;
                    case "Confidential":
                        tw.Write("Y" + ",");
                        break;
                    default:
                        break;
                }

                switch (tAluType.Text)
                {
                    case "Unprotected":
                        tw.Write("N" + ",");
                        break;
                    case "Signed":
                        tw.Write("N" + ",");
                        break;
                    case "Confidential":
                        tw.Write("Y" + ",");
                        break;
                    default:
                        break;
                }

                if (chStrongCrypto.Checked == true)
                {
                    tw.Write("Y" + ",");
                }
                else
                {
                    tw.Write("N" + ",");
                }

                string sDisplay = "";
                displayHex(codeHash, out sDisplay);

                // Removes the CRLF that displayHex inserts after 16 bytes, leaving the 20-byte
                // hash as one run of 40 hex characters.
                sDisplay = Regex.Replace(sDisplay, @"\s", ""); 

                tw.Write(sDisplay + ",");

                switch (cInterface.Text)
                {
                    case "Contact only":
                        tw.Write("C");
                        break;
                    case "Contactless only":
                        tw.Write("L");
                        break;
                    case "Both contact and contactless":
                        tw.Write("B");
                        break;
                    default:
                        break;
                }

                tw.Close();
                MessageBox.Show("Registration parameters written to file");
            }
            catch (Exception ex)
            {
                if (tw != null) tw.Close();
                // The validation checks throw exactly System.Exception after already showing their
                // own message, so only derived exceptions, such as I/O errors or a null hash, are
                // reported here.
                if (ex.GetType() != typeof(Exception)) MessageBox.Show("Registration file could not be written: " + ex.Message);
            }
        }

        private void tMnemonic_TextChanged(object sender, EventArgs e)
        {

        }

        private void tAid_TextChanged(object sender, EventArgs e)
        {

        }

        private void tAid_Leave(object sender, EventArgs e)
        {
            // A blank AID also fails the pattern, so leaving the box empty turns it pink.
            if (IsByteMultiple(tAid.Text) == false)
            {
                tAid.Text = "";
                tAid.BackColor = System.Drawing.Color.Pink;
            }
            else
            {
                tAid.BackColor = System.Drawing.Color.White;
            }
        }

        private void tSession_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every keystroke, and a single non-digit clears the whole entry. Setting
                // Text to "" raises this handler again: "" passes IsNumber, the colour is set to
                // white, Convert.ToInt32("") throws, and the empty catch swallows it. The outer
                // call then sets pink, so the box ends pink and empty.
                if (IsNumber(tSession.Text) == false)
                {
                    tSession.Text = "";
                    tSession.BackColor = System.Drawing.Color.Pink;

                }
                else
                {
                    tSession.BackColor = System.Drawing.Color.White;

                    // This local shadows the sessionSize field; the field is set only when the
                    // file is written. MaxLength of 5 caps input at 99999, which fits in an int,
                    // so only the 65535 check can reject it.
                    int sessionSize = Convert.ToInt32(tSession.Text);
                    if (sessionSize > 65535)
                    {
                        tSession.Text = "";
                        tSession.BackColor = System.Drawing.Color.Pink;

                    }
                }
            }
            catch
            {
            }
        }

        private void tMnemonic_Leave(object sender, EventArgs e)
        {
           
            // An empty mnemonic passes and stays white, and spaces are accepted. The text is used
            // as-is in the output file name.
            if (IsAlphaNumeric(tMnemonic.Text) == false)
            {
                tMnemonic.Text = "";
                tMnemonic.BackColor = System.Drawing.Color.Pink;
            }
            else
            {
                tMnemonic.BackColor = System.Drawing.Color.White;
            }
        }

        private void tSession_Leave(object sender, EventArgs e)
        {
       
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            // Opened modeless, so the main form stays usable while it is shown.
            ab.Show();
        }

        private void writePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
          

            try
            {
                if (!string.IsNullOrEmpty(outputLocation))
                {
                    // The browser opens at the current folder when one is configured.
                    folderBrowserDialog1.SelectedPath = outputLocation.Trim();
                }

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // If the dialog is cancelled, outputLocation keeps its value, and that value
                    // is still saved below.
                    outputLocation = folderBrowserDialog1.SelectedPath;
                }

                // The new path is written to the executable's own config file, so it persists
                // between runs.
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                configuration.AppSettings.Settings.Remove("outputLocation");
                configuration.AppSettings.Settings.Add("outputLocation", outputLocation);

                configuration.Save(ConfigurationSaveMode.Modified);

                // Refreshing the section makes later AppSettings reads return the saved value;
                // this form already uses the updated field.
                ConfigurationManager.RefreshSection("appSettings");

            }

            finally
            {
                // There is no catch, so a failure while saving the configuration propagates after
                // the dialog is disposed.
                folderBrowserDialog1.Dispose();
            }

        }
    }
}
