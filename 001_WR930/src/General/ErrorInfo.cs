/*
 * Loads numbered error messages from a text file and shows them in message boxes. IniteInfo must
 * run before ShowLastError, because listError stays null until IniteInfo builds it. mainfrm must
 * also be set first, since both the fallback text and the box title come from its string table.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WR930.General
{
    public class ErrorInfo
    {
        public ArrayList listError;
        public string strFile = "";
        public MainFrm mainfrm;

        public ErrorInfo()
        { 
        }

        public void IniteInfo(string strFile)
        {
            // Accepts only nonzero integers with no leading zeros or spaces. For example, "12" and
            // "-5" pass, while "0", "012" and " 12" are rejected and their lines skipped.
            Regex re = new Regex(@"^-?[1-9]\d*$");
            listError = new ArrayList();
            // The file name is resolved against the application's startup folder, and opening
            // fails with an exception if the file is missing.
            FileStream fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\" + strFile, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.Default);

            try
            {
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                string tmp = sr.ReadLine();

                while (tmp != null)
                {
                    int num = tmp.IndexOf('=');
                    // The test num > 0 skips lines with no '=' and lines that start with '='. The
                    // message is everything after the first '=', so "7=a=b" is stored as ID 7 with
                    // text "a=b".
                    if (num > 0)
                    {
                        string strID = tmp.Substring(0, num);
                        if (re.IsMatch(strID))
                        {
                            ErrorData data = new ErrorData();
                            // An ID too long for int still passes the regex but makes Int32.Parse
                            // throw, which stops the load; the finally block still closes the
                            // reader and stream.
                            data.nID = Int32.Parse(strID);
                            data.strError = tmp.Substring(num + 1, tmp.Length - num - 1);
                            listError.Add(data);
                        }
                    }

                    tmp = sr.ReadLine();
                }
            }
            finally
            {
                sr.Close();
                fs.Close();
            }

        }

        public void ShowLastError(int nID, string strFunc)
        {
            // If no entry matches, the text is entry 57 of the string table followed by the
            // number. If the file repeats an ID, the loop breaks on the first one, so the earliest
            // line wins.
            string strErr = mainfrm.strDb.listStr[57].ToString() + nID.ToString();
            foreach (ErrorData data in listError)
            {
                if (data.nID == nID)
                {
                    strErr = data.strError;
                    break;
                }
            }
            // Non-negative IDs show an Asterisk icon and negative IDs a Hand icon; the text, title
            // and buttons are the same in both cases.
            if (nID >= 0)
            {
                System.Windows.Forms.MessageBox.Show(strFunc + "\r\n" + strErr,
                    mainfrm.strDb.listStr[11].ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(strFunc + "\r\n" + strErr,
                    mainfrm.strDb.listStr[11].ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

    }
}
