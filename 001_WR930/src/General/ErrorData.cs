namespace WR930.General
{
    /// <summary>
    /// One entry of the error file: nID comes from before '=', strError from after it.
    /// </summary>
    public class ErrorData
    {
       /// <summary>
       /// strError 错误信息
       /// nID 错误ID
       /// </summary>
        public int nID;
        public string strError;
    }
}
