using System;
using System.IO;

namespace aeroData.DataModel
{
    /// <summary>
    /// The shop: its home element and the log file that its steps are written to.
    /// </summary>
    public class ShopModel
    {
        string m_strLogFile;
        ShopElement m_homeElement;

        public ShopModel(string in_strLogFile)
        {
            m_strLogFile = in_strLogFile;
            m_homeElement = new ShopElement();
        }

        public ShopElement HomeElement
        {
            get
            {
                return m_homeElement;
            }
        }

        /// <summary>
        /// Appends one line to the log file: a time stamp, the step message and its detail, which
        /// may be empty.
        /// </summary>
        public void WriteLogString(string in_strMessage, string in_strDetail)
        {
            File.AppendAllText(m_strLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + in_strMessage + " " + in_strDetail + Environment.NewLine);
        }
    }
}
