using System;
using System.Collections;

namespace WR930.General
{
    /// <summary>
    /// The program's texts in one language: listStr[n] is the text of the line "n=text" of
    /// Language\&lt;language&gt;.txt, read as ErrorInfo reads its file; unused numbers hold "".
    /// </summary>
    public class StringDB
    {
        public ArrayList listStr = new ArrayList();

        public void LoadStr(string strLanguage)
        {
            ErrorInfo info = new ErrorInfo();
            info.IniteInfo("Language\\" + strLanguage + ".txt");
            foreach (ErrorData data in info.listError)
            {
                while (listStr.Count <= data.nID)
                    listStr.Add("");
                listStr[data.nID] = data.strError;
            }
        }
    }
}
