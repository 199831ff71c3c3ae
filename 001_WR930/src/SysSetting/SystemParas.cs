/*
 * Loads system settings from tblSystem into public fields when constructed, and writes changed
 * values back. The constructor reads every row, so when there are several rows the string fields
 * end up holding the last row's values. The background picture is decoded from bkMap. UpdateIP
 * runs its SQL through DataAccess, while UpdateImage opens its own connection from the connection
 * string copied from the main form.
 */
using System;
using System.Data.OleDb;   // 用access数据库
using System.Windows.Forms;
using System.IO;
using System.Drawing;


namespace WR930.SysSetting
{
  public class SystemParas
  {
    private string strConn;
    public string strServerIP = "";
    public string strSipIP = "";
    public string strLocalIP = "";
    public string strDomainIP = "";
    /// <summary>
    /// Not read from tblSystem, so it keeps this default unless something else assigns it.
    /// </summary>
    public string strServerID = "30000001";
    public string strFtpIP = "";
    public string strFtpUser = "";
    public string strFtpPwd = "";
    public Image imageBk;



    DataAccess DA = new DataAccess();

    public SystemParas(MainFrm mainfrm)
    {
      strConn = mainfrm.strConn;
      OleDbConnection objConn = new OleDbConnection(strConn);
      OleDbCommand cmdExec = null;
      try
      {
        objConn.Open();
        cmdExec = objConn.CreateCommand();
        string strsql = "SELECT * FROM tblSystem";
        cmdExec.CommandText = strsql;
        OleDbDataReader myReader = cmdExec.ExecuteReader();
        // Each row overwrites the fields; with no rows, the fields keep their defaults.
        while (myReader.Read())
        {
          //图片生成
          if (myReader["bkMap"] != System.DBNull.Value)
          {
            byte[] imgFile = (byte[])myReader["bkMap"];
            if (imgFile.Length > 0)
            {
              // imageBk is set only when bkMap is non-null and non-empty; otherwise it stays null.
              imageBk = Image.FromStream(new MemoryStream(imgFile, false)); //会把图片当成由流所写的数据来读取这幅图
            }
          }

          strServerIP = myReader["serverIP"].ToString();
          strSipIP = myReader["SipIP"].ToString();
          strDomainIP = myReader["DomainIP"].ToString();
          strFtpIP = myReader["FtpIP"].ToString();
          strFtpUser = myReader["FtpUser"].ToString();
          strFtpPwd = myReader["FtpPwd"].ToString();
        }
        myReader.Close();
        cmdExec.Dispose();
        objConn.Close();
      }
      catch (Exception ex)
      {
        // The exception is shown, and the fields keep whatever was read before the failure.
        objConn.Close();
        MessageBox.Show(ex.ToString());
      }
    }

    /// <summary>
    /// 修改服务器IP和域
    /// </summary>
    public int UpdateIP(string serverip, string domain)
    {
      strServerIP = serverip.Trim();
      strDomainIP = domain.Trim();

      // Single quotes are doubled so the values can sit inside SQL string literals; for example,
      // a'b becomes a''b.
      string safeDomain = strDomainIP.Replace("'", "''");
      string safeServer = strServerIP.Replace("'", "''");
      // Has no WHERE clause, so every row is updated. The server address is also written to SipIP
      // and FtpIP, but strSipIP and strFtpIP in memory are left unchanged.
      string strSql = "Update tblSystem set domainIP='" + safeDomain + "',ServerIP='" + safeServer + "',SipIP='" + safeServer + "',FtpIP='" + safeServer + "'";
      return DA.ExecuteNonQuery(strSql);
    }



    /// <summary>
    /// 修改背景图
    /// </summary>
    public void UpdateImage(string strPath)  
    {
      using (OleDbConnection objConn = new OleDbConnection(strConn))
      {
        using (OleDbCommand cmdExec = new OleDbCommand("update tblSystem set bkMap=@pic", objConn))
        {
          // Reads the whole file into memory. imageBk is not refreshed here, so the new picture
          // shows only once settings are loaded again.
          cmdExec.Parameters.Add("@pic", System.Data.SqlDbType.Image).Value = File.ReadAllBytes(strPath);

          objConn.Open();
          cmdExec.ExecuteNonQuery();
          objConn.Close();
        }
      }
    }

  }


}
