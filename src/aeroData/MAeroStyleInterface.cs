using System;
using System.Security.Cryptography;
using System.Text;
using System.Timers;

using System.Runtime.InteropServices;

using aeroData.DataModel;

namespace aeroData
{
    class MAeroStyleInterface
    {
        ShopModel m_shopModel;
        bool m_bStyle;

        [DllImport("aeroStyle-dll.dll", EntryPoint = "CheckStyle", CharSet = CharSet.Ansi)]
        [STAThread]
        public static extern int CheckStyleDLL(
                   char[] in_strProdName, 
                   char[] in_strArticleNumber,

                   StringBuilder out_strDummy,

                   int in_nOutMaxLen,
                   int in_nDeveloper
                    );

        [DllImport("aeroStyle-dll.dll", EntryPoint = "ShowMyWindow", CharSet = CharSet.Ansi)]
        [STAThread]
        public static extern int ShowMyWindow(
                   char[] in_strProdName,
                   char[] in_strArticleNumber,

                   StringBuilder out_strDummy,

                   int in_nDeveloper
                    );


        [DllImport("aeroStyle-dll.dll", EntryPoint = "CreateLocalStyle", CharSet = CharSet.Ansi)]
        [STAThread]
        public static extern int CreateLocalStyleDLL(
                   char[] in_strArticleNumber,

                   StringBuilder out_strLocalStyle,
                    int in_nOutMaxLen
         );

        /// <summary>
        /// Stays empty until CreateLocalStyle runs with a non-empty article number.
        /// </summary>
        string m_strLocalStyle = "";
        public MAeroStyleInterface(ShopModel in_shopModel)
        {
            m_shopModel = in_shopModel;
           
        }

        public string LocalStyle
        {
            get
            {
                return m_strLocalStyle;
            }
        }

        public bool IsStyle
        {
            get
            {
                return m_bStyle;

            }
        }

        public bool CheckStyle(string in_strProdName, string in_strArticleNumber)
        {
            // A null or empty article number skips the native call and returns false;
            // in_strProdName is not checked, so it must not be null.
            if ((in_strArticleNumber != "") && (in_strArticleNumber != null) && (in_strArticleNumber != String.Empty))
            {
                char[] strProdName = new char[50];
                strProdName = in_strProdName.ToCharArray();


                char[] strArticleNumber = new char[50];
                strArticleNumber = in_strArticleNumber.ToCharArray();

                // The buffer is pre-filled with nine '9' characters and a '\0', ten characters
                // before the call, because Append(9) appends the text "9".
                int nSize = 10;
                StringBuilder strBuildDummy = new StringBuilder(nSize);
                for (int i = 0; i < nSize - 1; i++)
                {
                    strBuildDummy.Append(9);
                }
                strBuildDummy.Append('\0');

                int nRetCheck = CheckStyleDLL(strProdName, strArticleNumber, strBuildDummy, nSize, 1);

                // Length is read again because the native call may change the buffer's contents.
                nSize = strBuildDummy.Length;
                // More than three characters are needed so the index nSize - 4 is not negative.
                if (nSize > 3)
                {


                    char c1 = strBuildDummy[nSize - 1];  // zuletzt angeheaengtes CR ?
                    char c2 = strBuildDummy[nSize - 2];
                    char c3 = strBuildDummy[nSize - 3];
                    char c4 = strBuildDummy[nSize - 4];

                    // Success needs the last four characters all to be '\r'; the untouched
                    // "999999999\0" buffer ends in '\0' and fails.
                    if ((c1 == '\r') && (c2 == '\r') && (c3 == '\r') && (c4 == '\r'))
                    {
                        m_bStyle = true;
                        return true;
                    }
                    return false;
                }
            }
            // Also reached when the buffer holds three characters or fewer after the call.
            return false;
        }
        //Style-dll: ShowMe
        public bool CheckStyle2(string in_strProdName, string in_strArticleNumber)
        {
            if ((in_strArticleNumber != "") && (in_strArticleNumber != null) && (in_strArticleNumber != String.Empty))
            {
                char[] strProdName = new char[50];
                strProdName = in_strProdName.ToCharArray();


                char[] strArticleNumber = new char[50];
                strArticleNumber = in_strArticleNumber.ToCharArray();

                Random rndCounter = new Random();
                // Next has an exclusive upper bound, so nSize ranges from 10 to 49.
                int nSize = rndCounter.Next(10, 50);
                StringBuilder strBuildDummy = new StringBuilder(nSize);

                for (int i = 0; i < nSize - 1; i++)
                {
                    UInt32 b = (UInt32)rndCounter.Next(1, 100);  // non-control character
                    strBuildDummy.Append((char)b);
                }
                // Append(0) appends the character '0', so the buffer is exactly nSize characters
                // long.
                strBuildDummy.Append(0);

                // Four positions are sampled and clamped to 0..nSize-1; for nSize 10, nMaxCnt is 3
                // and the positions are 1, 4, 5 and 8.
                int nMaxCnt = (int)Math.Sqrt((float)nSize);
                int i1 = (nSize % 2) + 1;
                i1 = (i1 < 0) ? 0 : i1;
                i1 = (i1 > nSize - 1) ? nSize - 1 : i1;
                char c1 = strBuildDummy[i1];

                int i2 = (nSize - 1) / 2;
                i2 = (i2 < 0) ? 0 : i2;
                i2 = (i2 > nSize - 1) ? nSize - 1 : i2;
                char c2 = strBuildDummy[i2];

                int i3 = nSize - ((nMaxCnt - 1) * 2) - 1;
                i3 = (i3 < 0) ? 0 : i3;
                i3 = (i3 > nSize - 1) ? nSize - 1 : i3;
                char c3 = strBuildDummy[i3];

                int i4 = nSize - (nMaxCnt / 3) - 1;
                i4 = (i4 < 0) ? 0 : i4;
                i4 = (i4 > nSize - 1) ? nSize - 1 : i4;
                char c4 = strBuildDummy[i4];

                int nRetMyWindow = ShowMyWindow(strProdName, strArticleNumber, strBuildDummy, 1);

                string strClear = "";
                // If any sampled character differs after the call, strClear becomes "Texture."
                // instead of "Texture".
                if ((strBuildDummy[i1] != c1) || (strBuildDummy[i2] != c2) || (strBuildDummy[i3] != c3) || (strBuildDummy[i4] != c4))
                {

                    strClear += 'T';
                    strClear += 'e';
                    strClear += 'x';
                    strClear += 't';
                    strClear += 'u';
                    strClear += 'r';
                    strClear += 'e';
                    strClear += '.';

                }
                else
                {
                    strClear += 'T';
                    strClear += 'e';
                    strClear += 'x';
                    strClear += 't';
                    strClear += 'u';
                    strClear += 'r';
                    strClear += 'e';

                }

                // So this branch runs only when the native call changed at least one sampled
                // position.
                if (strClear != "Texture")
                {

                    m_bStyle = true;
                    System.Windows.Forms.MessageBox.Show(in_strProdName + "OK", "Error in CheckStyle2");


                }

            }
            // The return value is false on every path, so callers read the outcome from IsStyle.
            return false;
        }

        public void CreateLocalStyle(string in_strArticleNumber)
        {
            // With a null or empty article number, LocalStyle keeps its earlier value.
            if ((in_strArticleNumber != "") && (in_strArticleNumber != null) && (in_strArticleNumber != String.Empty))
            {
                char[] strArticleNumber = new char[50];
                strArticleNumber = in_strArticleNumber.ToCharArray();


                m_shopModel.WriteLogString("-> CreateLocalStyle_Step_1:","");

                // The buffer is 23 '0' characters plus '\0', matching the 24 passed as
                // in_nOutMaxLen.
                int nSize = 24;
                StringBuilder strBuildDummy = new StringBuilder(nSize);

                m_shopModel.WriteLogString("-> CreateLocalStyle_Step_2", "");

                for (int i = 0; i < nSize - 1; i++)
                {
                    strBuildDummy.Append('0');
                }
                strBuildDummy.Append('\0');

                m_shopModel.WriteLogString("-> CreateLocalStyle_Step_3:", "");

                int nRetCount = CreateLocalStyleDLL(strArticleNumber, strBuildDummy, nSize);

                // Whatever the native call left in the buffer becomes LocalStyle.
                m_strLocalStyle = strBuildDummy.ToString();
            }
        }
        /// <summary>
        /// Reads HomeElement from the shop model when one is set, and returns true either way.
        /// </summary>
        public bool InitStyle()
        {
            if (m_shopModel != null)
            {

                var el = m_shopModel.HomeElement;

            }
            return true;
        }

        [DllImport("aeroStyle-dll.dll", EntryPoint = "Init", CharSet = CharSet.Ansi)]
        [STAThread]
        public static extern int InitDLL(
                char[] in_strTest);  // currently not used and thus no functionality
    }
}
